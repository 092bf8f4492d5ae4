using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Item;

// Displays the local players stats
public class LocalPlayerProfilePanel : MonoBehaviour {

    /// <summary>
    /// Locals the player.
    /// </summary>
	private Player player;

    /// <summary>
    /// The name UI.
    /// </summary>
	public Text playerName;

    /// <summary>
    /// The email UI.
    /// </summary>
	public Text playerEmail;

    /// <summary>
    /// Delegate that needs a SetNavControllerLabelText(string) method
    /// </summary>
	public GameObject panelDelegate;

	void Start ()
	{
		ApplyData (GameData.SharedData ().localPlayer);
	}

    /// <summary>
    /// Populates the UI elements.
    /// </summary>
    /// <param name="player">Player.</param>
	public void ApplyData(Player player)
	{
		this.player 		= player;

		playerName.text		= player.Profile.UserName;
		// The placeholder address marks an account with no real email, so the text offers a hint
		// instead of showing it.
		if(player.Email.Contains ("belberen_temp.null")){
			playerEmail.text = "No Email added";
		}else {
			playerEmail.text	= player.Email;
		}
	}
}
