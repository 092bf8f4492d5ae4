using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Item;

// Shows the details about a social connection with two states. If pending or accepted.
// If pending buttons for accepting or denying connections are shown.
public class SocialConnectionCell : MonoBehaviour {

    /// <summary>
    /// username
    /// </summary>
	public Text usernameLabel;

    /// <summary>
    /// userLevel
    /// </summary>
	public Text userLevelLabel;

    /// <summary>
    /// userScore
    /// </summary>
	public Text userScoreLabel;

	/// <summary>
	/// Outgoing/Uncordfirmed connection label
	/// If null, make sure the correctley spelled version is in the editor
	/// </summary>
	public Text friendRequestLabel;

    /// <summary>
    /// Containsthe players avatar
    /// </summary>
	public GameObject avatarSlot;


    /// <summary>
    /// Contains a label with information about a pending connetion request
    /// </summary>
	public GameObject pendingPanel;

    /// <summary>
    /// The cell background.
    /// </summary>
	public Image cellBackground;

    /// <summary>
    /// For color schemed backgrounds for pending connection, so you know what connections you sent out
    /// </summary>
	public Sprite incomingFriendRequestBackgroundSprite;

    /// <summary>
    /// For color schemed backgrounds for pending connection, so you know what connections you sent out
    /// </summary>
	public Sprite outgoingFriendRequestBackgroundSprite;

	/// <summary>
	/// The default background sprite.
	/// </summary>
	private Sprite defaultBackgroundSprite;
	
    /// <summary>
    /// The connection shown in this cell
    /// </summary>
	private PlayerConnection currentFriendConnection;

    /// <summary>
    /// Must implement a method called ClickedSocialConnectionCell which takes a playerConnection as a parameter
    /// </summary>
	private GameObject clickDelegate;

    /// <summary>
    /// The avatar in GameObject format
    /// </summary>
	private GameObject avatar;
	// Pendning Request Buttons
    /// <summary>
    /// The accept button.
    /// </summary>
	public GameObject acceptButton;

    /// <summary>
    /// The deny button.
    /// </summary>
	public GameObject denyButton;
        
    /// <summary>
    /// Set the default background sprite.
    /// </summary>
	public void Awake() {
		// The sprite set in the editor is cached in Awake, before any connection can change the
		// background.
		defaultBackgroundSprite = cellBackground.sprite;
	}
	
    /// <summary>
    /// Assign click delegate, essentialy friend view controller
    /// </summary>
    /// <param name="aDelegate">A delegate.</param>
    public void setClickDelegate(GameObject aDelegate) {
		clickDelegate = aDelegate;
	}

    /// <summary>
    /// Populates the cell with friend details
    /// </summary>
    /// <param name="aFriendConnection">A friend connection.</param>
    public void setPlayerConnection(PlayerConnection aFriendConnection) {
		UpdateUI(aFriendConnection);
		// Stored after UpdateUI, so the button callbacks send the connection last shown.
		currentFriendConnection = aFriendConnection;
	}

    /// <summary>
    /// Updates the user interface
    /// </summary>
    /// <param name="aFriendConnection">A friend connection.</param>
	public void UpdateUI(PlayerConnection aFriendConnection) {

		// Populate the labels with the friend's details
		usernameLabel.text 		= aFriendConnection.Friend.Profile.UserName;
		userScoreLabel.text 	= aFriendConnection.Friend.Stats.Score.ToString();
		userLevelLabel.text 	= aFriendConnection.Friend.Stats.Level.ToString();
		
		// Clean slot
		if(avatar != null) 
		{
			// The previous avatar is destroyed so a reused cell never shows two models.
			GameObject.Destroy(avatar);
			avatar = null;
		}
		
		AvatarBuilder avatarBuilder = new AvatarBuilder();
		avatar 						= avatarBuilder.BuildPoseBelberenForPlayer(aFriendConnection.Friend, avatarSlot, null, 0.75f);
		
		// Pending requests can be accepted
		bool showsPendingConnectionButtons 		= (aFriendConnection.State == PlayerConnectionState.PENDING_PLAYER_CONNECTION_STATE && 
											aFriendConnection.IsOutgoingRequest == false);

		acceptButton.SetActive(showsPendingConnectionButtons);
		denyButton.SetActive(showsPendingConnectionButtons);
		

		if(aFriendConnection.State == PlayerConnectionState.PENDING_PLAYER_CONNECTION_STATE && aFriendConnection.IsOutgoingRequest) {
			pendingPanel.SetActive(true);
		} else {
			pendingPanel.SetActive(false);
		}
	}
	
    /// <summary>
    /// Accept  Button Callback
    /// </summary>
    public void DidTapAcceptButton() {
		clickDelegate.SendMessage("AcceptFriendConnection", currentFriendConnection, SendMessageOptions.DontRequireReceiver);
	}
    /// <summary>
    ///  Deny Button Callback
    /// </summary>
    public void DidTapDenyButton() {
		clickDelegate.SendMessage("DenyFriendConnection", currentFriendConnection, SendMessageOptions.DontRequireReceiver);
	}

    /// <summary>
    /// Click callback.
    /// </summary>
    public void OnClick() {
		clickDelegate.SendMessage("ClickedSocialConnectionCell", currentFriendConnection, SendMessageOptions.DontRequireReceiver);
	}

}
