/*
 * Dresses the losing-pose hero for a player. Head and body take the outfit's tint, falling back to
 * white when there is none. The headgear sprite is loaded from the active headgear's in-game
 * sprite path, and the bandana sprite is picked from the player's score. All sprites are loaded by
 * path from Resources.
 */
using UnityEngine;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Outfit;

public class LoserPoseBelberen : MonoBehaviour
{
    public SpriteRenderer head;
    public SpriteRenderer headgear;
    public SpriteRenderer eyes;
    public SpriteRenderer backShell;
    public SpriteRenderer body;
    public SpriteRenderer frontShell;
    public SpriteRenderer bandana;

    public void UpdateBelberen(Outfit anOutift, Player aPlayer)
    {
        Color newColor = getHeroTint(aPlayer);
        head.color = newColor;
        body.color = newColor;
        headgear.sprite = getLoseHeadgear(aPlayer);
        bandana.sprite = getBandana(aPlayer);
    }

    private Sprite getBandana(Player aPlayer)
    {
        string path = getBandanaPath(aPlayer);
        if (path != null && path.Length > 0)
        {
            return Resources.Load<Sprite>(path);            
        }
        else
        {
            return null;
        }
    }

    private string getBandanaPath(Player aPlayer)
    {
        // Picks bandana 1 to 7 from the score: whole thousands minus one, clamped. A score of 3500
        // gives 3 − 1 = 2, anything under 2000 gives 1, and 8000 or more gives 7. The path is
        // never empty, so getBandana always attempts a load.
        return "Heroes/LoseBelberen/Bandanas/"+Mathf.Clamp(Mathf.FloorToInt(aPlayer.Stats.Score/1000)-1,1,7);
    }

    private Sprite getLoseHeadgear(Player aPlayer)
    {
        string path = getHeadGearPath(aPlayer);
        if (path != null && path.Length > 0)
        {
            return Resources.Load<Sprite>(path);
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Returns null when there is no active headgear, which makes getLoseHeadgear return null and
    /// clears the headgear sprite.
    /// </summary>
    private string getHeadGearPath(Player aPlayer)
    {
        if (aPlayer != null && aPlayer.Outfit != null && aPlayer.Outfit.ActiveHeadGear != null)
        {
            return aPlayer.Outfit.ActiveHeadGear.InGameSprite.Path;
        }
        else
        {
            return null;
        }
    }

    private Color getHeroTint(Player aPlayer)
    {
        if (aPlayer != null && aPlayer.Outfit != null && aPlayer.Outfit.ActiveTint != null)
        {
            if (aPlayer.Outfit.ActiveTint != null)
            {
                HeroTint tint = aPlayer.Outfit.ActiveTint;
                // Unity's Color expects channels in the 0–1 range, and the tint values are passed
                // in unscaled, with alpha left at 1.
                return new Color((float)tint.Color.R, (float)tint.Color.G, (float)tint.Color.B);
            }
            else
            {
                return Color.white;
            }
        }
        else
        {
            return Color.white;
        }
    }
}
