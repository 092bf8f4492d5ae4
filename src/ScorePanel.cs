using UnityEngine;
using Jalrivik.Belberen.Player;
using UnityEngine.UI;

// Displays stats on a player's friend
public class ScorePanel : MonoBehaviour {

    // Position in the list
	public Text positionLabel;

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
	/// Image colored by the position in the list
	/// </summary>
	public Image positionFieldImage;

    /// <summary>
    /// The current friend.
    /// </summary>
	private Player currentFriend;

    /// <summary>
    /// The click delegate.
    /// </summary>
	private GameObject clickDelegate;

	// Position colors
	public Color firstPositoinColor = new Color(0.976f, 0.835f, 0.157f);
	public Color secondPositionColor = new Color(0.227f, 0.725f, 0.451f);
	public Color thirdPositionColor = new Color(0.337f, 0.773f, 0.882f);
	public Color defaultPositionColor = new Color(0.761f, 0.796f, 0.808f);
			
	/// <summary>
	/// Assign click delegate, essentialy friend view controller
	/// </summary>
	/// <param name="aDelegate">A delegate.</param>
	public void setClickDelegate(GameObject aDelegate) {
		clickDelegate = aDelegate;
	}
	
    /// <summary>
    /// Populte the cell with friend details
    /// </summary>
    /// <param name="aFriend">A friend.</param>
    public void setUser(Player aFriend, int position) {
		// The labels are filled before the friend is stored, so OnClick reports this friend only
		// after setUser has run.
		UpdateUI(aFriend, position);
		currentFriend = aFriend;
	}

	/// <summary>
	/// Position is 1-based: the first three rows get their own colors and every other value,
	/// including 0 or negative, gets the default color.
	/// </summary>
	public void UpdateUI(Player aFriend, int position) {
		// Populate the labels with the friend's details

		switch (position) {
			case 1:
				positionFieldImage.color = firstPositoinColor;
				break;

			case 2:
				positionFieldImage.color = secondPositionColor;
				break;
				
			case 3:
				positionFieldImage.color = thirdPositionColor;
				break;

		default:
			positionFieldImage.color = defaultPositionColor;
			break;
		}

		positionLabel.text 		= position+string.Empty;
		usernameLabel.text 		= aFriend.Profile.UserName;
		userScoreLabel.text 	= aFriend.Stats.Score.ToString();
		userLevelLabel.text 	= aFriend.Stats.Level.ToString();
	}
	
    /// <summary>
    /// Click callback
    /// </summary>
	public void OnClick() {
		// Sends nothing useful until setUser has been called.
		clickDelegate.SendMessage("ClickedScorePanel", currentFriend, SendMessageOptions.DontRequireReceiver);
	}
}
