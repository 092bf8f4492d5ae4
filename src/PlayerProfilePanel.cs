using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Item;

// Displays the players details and can send a friend request
public class PlayerProfilePanel : MonoBehaviour {

    /// <summary>
    /// The player.
    /// </summary>
	private Player player;

    /// <summary>
    /// The vehicle slot.
    /// </summary>
	public GameObject vehicleSlot;


    /// <summary>
    /// The belberen slot.
    /// </summary>
	public GameObject belberenSlot;

    /// <summary>
    /// The vehicle.
    /// </summary>
	private GameObject vehicle;

    /// <summary>
    /// The belberen.
    /// </summary>
	private GameObject belberen;

    /// <summary>
    /// The reputation slider.
    /// </summary>
	public Slider reputationSlider;

    /// <summary>
    /// The races label.
    /// </summary>
	public Text racesLabel;

    /// <summary>
    /// The name of the player.
    /// </summary>
	public Text playerName;

    /// <summary>
    /// The reputation.
    /// </summary>
	public Text reputation;

    /// <summary>
    /// The score.
    /// </summary>
	public Text score;

    /// <summary>
    /// The level.
    /// </summary>
	public Text level;

    /// <summary>
    /// The panel delegate.
    /// </summary>
	public GameObject panelDelegate;

    /// <summary>
    /// The positive button text.
    /// </summary>
	public Text positiveButtonText;
    
    /// <summary>
    /// Populates the UI elements.
    /// </summary>
    /// <param name="player">Player.</param>
	public void ApplyData(Player player)
	{
		// Kept for PositiveButtonPressed, which sends this player in the friend request.
		this.player 		= player;

		playerName.text		= player.Profile.UserName;
			
		// Stats
		if(reputation != null)
			reputation.text			= (player.Stats.ReputationLevelUpProgress * 100).ToString("0") + "%";
		
		if(score != null)
			score.text					= "" + player.Stats.Score ;
		
		if(level != null)
			level.text					= "" + player.Stats.Level ;


		if(reputationSlider != null){
			reputationSlider.minValue 	= 0.0f;
			reputationSlider.maxValue 	= 1.0f;
			// The slider range is pinned to 0–1 to match the progress fraction.
			reputationSlider.value 		= (float)player.Stats.ReputationLevelUpProgress;
		}
		
		// WinCount > 0 implies at least one race, so the division never divides by zero. 3 wins
		// from 8 races gives "8(37% wins)".
		if(player.Stats.WinCount > 0 && racesLabel != null){
			int winPercent = Mathf.FloorToInt(((player.Stats.WinCount / (float)player.Stats.RaceCount)*100));
			racesLabel.text		= player.Stats.RaceCount + "(" +winPercent + "% wins)";
		}else if (racesLabel != null){
			racesLabel.text		= player.Stats.RaceCount + " races";
		}
		
		AvatarBuilder avatarBuilder = new AvatarBuilder();
		
		// Destroy the avatars built by an earlier call before building new ones, so repeated calls
		// don't stack models in the slots.
		if(vehicleSlot != null) {
			if(vehicle != null){
				GameObject.Destroy (vehicle);
				vehicle = null;
			}
			
			if(vehicleSlot != null){
				vehicle = avatarBuilder.BuildVehicleForPlayer(player, vehicleSlot, null);
			}
		}
		
		if(belberenSlot != null) {
			if(belberen != null){
				GameObject.Destroy (belberen);
				belberen = null;
			}
			
			if(belberenSlot != null) {
				belberen = avatarBuilder.BuildPoseBelberenForPlayer(player, belberenSlot, null, 0.75f);
			}
		}

		if(positiveButtonText != null){
			positiveButtonText.text = "Send friend request";
		}
	}

	// BUTTON CALLBACKS
	public void PositiveButtonPressed() {
			// The panel delegate must carry a FriendSearchViewController.
			FriendSearchViewController controller = panelDelegate.GetComponent<FriendSearchViewController>();
			controller.AddFriend(player);
	}



}
