using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Player;

/// <summary>
/// Shows one social connection; its buttons challenge or delete the friend through the panel
/// delegate's FriendsViewController.
/// </summary>
public class PlayerConnectionPanel : MonoBehaviour
{
	public GameObject panelDelegate;
	public Text playerName;

	private PlayerConnection connection;

	public void ApplyData (PlayerConnection aConnection)
	{
		connection = aConnection;
		playerName.text = aConnection.Friend.Profile.UserName;
	}

	public void ChallengeButtonPressed ()
	{
		panelDelegate.GetComponent<FriendsViewController> ().ChallengePlayer (connection.Friend);
	}

	public void DeleteButtonPressed ()
	{
		panelDelegate.GetComponent<FriendsViewController> ().DeletedFriend (connection.Friend);
	}
}
