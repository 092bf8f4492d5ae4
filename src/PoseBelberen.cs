/*
 * Dresses a posed hero figure from a player's outfit and stats. UpdateBelberen tints the head,
 * body and eyelids with one colour and swaps the mouth, headgear, eyelid and bandana sprites. Each
 * sprite comes from a path helper, and the path is then loaded from Resources. The mouth and
 * eyelid helpers fall back to fixed default paths when the player, outfit or active part is
 * missing, while the headgear helper yields no sprite in that case.
 */
using UnityEngine;
using Jalrivik.Belberen.Outfit;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Item;



public class PoseBelberen : MonoBehaviour
{
		public SpriteRenderer head;
		public SpriteRenderer mouth;
		public SpriteRenderer headgear;
		public SpriteRenderer eyeballs;
		public SpriteRenderer eyelids;
		public SpriteRenderer backShell;
		public SpriteRenderer body;
		public SpriteRenderer frontShell;
		public SpriteRenderer bandana;

		/// <summary>
		/// Renderers not assigned here (eyeballs, back shell, front shell) keep whatever sprite and
		/// colour they already have.
		/// </summary>
		public void UpdateBelberen(Outfit anOutfit, Player aPlayer)
		{
				Color heroTint = getHeroTint(aPlayer);
				head.color = heroTint;
				body.color = heroTint;
				eyelids.color = heroTint;

				mouth.sprite = getPoseMouth(aPlayer);
				headgear.sprite = getPoseHeadgear(aPlayer);
				eyelids.sprite = getPoseEyelids(aPlayer);
				bandana.sprite = getBandana(aPlayer);
		}

		const string defaultEyelids = "Heroes/PoseBelberen/Head/Eyelids/0";

		const string defaultEyes = "Heroes/PoseBelberen/Head/Eyes/0";

		const string defaultMouth = "Heroes/PoseBelberen/Head/Mouths/0";

		/// <summary>
		/// getBandanaPath always builds a non-empty path, so this returns null only when Resources
		/// finds nothing at that path.
		/// </summary>
		Sprite getBandana(Player aPlayer)
		{
        
				string bandanaPath = getBandanaPath(aPlayer);
				if (bandanaPath != null && bandanaPath.Length > 0)
				{
						return Resources.Load<Sprite>(bandanaPath);
				}

				return null;
        
		}
    
		/// <summary>
		/// The bandana number is the score in thousands minus one, clamped to 1..7. A score of 3500
		/// floors to 3 and gives bandana 2, 0 gives -1 and is lifted to 1, and 9000 gives 8 and is
		/// capped at 7.
		/// </summary>
		string getBandanaPath (Player aPlayer)
		{
				return "Heroes/PoseBelberen/Body/Bandanas/" + Mathf.Clamp (Mathf.FloorToInt ((aPlayer.Stats.Score/1000)) - 1, 1, 7);
		}

		Sprite getPoseHeadgear(Player aPlayer)
		{
				string headgearPath = getHeadGearPath(aPlayer);

				if (headgearPath != null && headgearPath.Length > 0)
				{
						return Resources.Load<Sprite>(headgearPath);
				}

				return null;
		}

		/// <summary>
		/// A null path makes getPoseHeadgear return null, which clears the headgear renderer's
		/// sprite.
		/// </summary>
		string getHeadGearPath (Player aPlayer) {
				if (aPlayer == null || aPlayer.Outfit == null || aPlayer.Outfit.ActiveHeadGear == null) {
						return null;
				}
				return aPlayer.Outfit.ActiveHeadGear.PoseSprite.Path;
		}

    
		Sprite getPoseEyelids (Player aPlayer, GameObject aPoseBelberen, Color heroTint)
		{
				string eyelidPath = getPoseEyelidsPath(aPlayer);
				if (eyelidPath != null)
				{
						return Resources.Load<Sprite>(eyelidPath);
				}
		
				return null;
				
		}
		
		Sprite getPoseEyelids (Player aPlayer)
		{
        string eyelidPath = getPoseEyelidsPath(aPlayer);
        if (eyelidPath != null)
        {
          return Resources.Load<Sprite>(eyelidPath);
        }
    
        return null;
        
    
    }

	/// <summary>
	/// The eyelid sprite is taken from the outfit's active eyes item.
	/// </summary>
	string getPoseEyelidsPath (Player aPlayer) {
			if (aPlayer == null || aPlayer.Outfit == null || aPlayer.Outfit.ActiveEyes == null) {
				return defaultEyelids;
			}

			return aPlayer.Outfit.ActiveEyes.Sprite.Path;
	}

	Sprite getPoseMouth(Player aPlayer)
	{
		string mouthPath = getPoseMouthPath(aPlayer);

	    if (mouthPath != null)
	    {
	      return Resources.Load<Sprite>(mouthPath);
	    }

		return null;
	}

	string getPoseMouthPath (Player aPlayer) {
		if (aPlayer == null || aPlayer.Outfit == null || aPlayer.Outfit.ActiveMouth == null) {
			return defaultMouth;
		}

		if (aPlayer.Outfit.ActiveMouth != null)
		{
			return aPlayer.Outfit.ActiveMouth.Sprite.Path;
		}

		return defaultMouth;
	}

	/// <summary>
	/// Each channel is cast to float and used as-is as a Unity Color component, which is normally
	/// on a 0 to 1 scale. The three-argument constructor sets alpha to 1.
	/// </summary>
	Color getHeroTint(Player aPlayer)
	{
        if (aPlayer == null || aPlayer.Outfit == null || aPlayer.Outfit.ActiveTint == null) {
            return Color.white;
        }
    
        if (aPlayer.Outfit.ActiveTint != null)
        {
            HeroTint aTint = aPlayer.Outfit.ActiveTint;
            return new Color((float)aTint.Color.R, (float)aTint.Color.G, (float)aTint.Color.B);
        }
    
        return Color.white;
	}
    
}
