/*
 * Fills a grid with one user panel per friend connection fetched from the API, and relays friend
 * selection to a delegate object. Start sizes the grid cells from the panel width, shows a loading
 * state and asks the API client for the local player's social connections, passing itself as the
 * callback. When the reply arrives, ApiRequestCallback hands the list to PopulateWithFriendList,
 * which clears the loading state, builds the panels and notifies the delegate. Panel clicks come
 * back through ClickedUserPanel and go to the same delegate, so SetDelegate has to be called
 * before the list arrives or any panel is clicked.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Player;
using Thrift.Transport;

public class FriendListPopulator : MonoBehaviour, ApiRequestCallback
{
	public GridLayoutGroup gridLayout;
	public GameObject friendListPanel;
	public Text stateLabel;
	public GameObject loadingIndicator;

	private GameObject userPanel;
	private GameObject friendSelectorDelegate;
	private ApiClient apiClient;
	private GameData gameData;
	/// <summary>
	/// Set only when the friend list arrives, so GetFriendCount returns 0 until then.
	/// </summary>
	private int loadedFriendCount;

	private void Start()
	{
		// Prefab template loaded once and instantiated once per friend in PopulateWithFriendList.
		userPanel = Resources.Load<GameObject>("GUI/FriendSelector/UserPanel");

		GameData data = GameData.SharedData();
		apiClient = ApiClient.SharedClient(null);

		Vector2 cellSize = new Vector2();
		// Cell width is the panel width minus twice the summed left and right padding, e.g. width
		// 400 with padding 10 and 10 gives 400 - 40 = 360, and the height below becomes 90.
		cellSize.x = friendListPanel.GetComponent<RectTransform>().rect.width - (gridLayout.padding.left + gridLayout.padding.right) * 2;
		cellSize.y = cellSize.x / 4; //x:y is 4:1
		gridLayout.cellSize = cellSize;

		SetStateLabelText("Loading friends..");
		loadingIndicator.SetActive(true);

		// The result comes back later through ApiRequestCallback, which does the population.
		apiClient.GetSocialConnections(data.localPlayer, this);
	}

	public int GetFriendCount()
	{
		return loadedFriendCount;
	}

	public void ApiRequestCallback(SocialConnections friendList, string method)
	{
		PopulateWithFriendList(friendList.Connections);
	}

	public void SetDelegate(GameObject aDelegate)
	{
		friendSelectorDelegate = aDelegate;
	}


	private void SetStateLabelText(string aString)
	{
		// A null or empty string hides the label instead of showing an empty box.
		if (aString == null || aString.Length == 0)
		{
			stateLabel.text = String.Empty;
			stateLabel.gameObject.SetActive(false);
		}
		else
		{
			stateLabel.text = aString;
			stateLabel.gameObject.SetActive(true);
		}
	}

	/*
	Populate the user panel grid layout with all the users. 
	*/
	private void PopulateWithFriendList(List<PlayerConnection> friendList)
	{
		loadingIndicator.SetActive(false);
		loadedFriendCount = friendList.Count;

		//Provide a feedback to the user that the friend list is empty. May happen if the player never
		//added their friends to their friend list
		if (friendList.Count == 0)
		{
			SetStateLabelText("You have not added any friends yet.\n" +
			"Add them from the Friends Menu and come back to challenge them.");
		}
		else
		{
			SetStateLabelText(null);
		}

		foreach (PlayerConnection connection in friendList)
		{
			GameObject panel = GameObject.Instantiate(userPanel);
			// SetParent keeps world scale by default, so the local scale is reset afterwards to
			// match the template.
			panel.transform.SetParent(friendListPanel.transform);
			panel.transform.localScale = Vector3.one;
			UserPanel friendPanel = panel.GetComponent<UserPanel>();

			friendPanel.setUser(connection.Friend);
			friendPanel.setClickDelegate(this.gameObject);
		}

		// DontRequireReceiver only tolerates a delegate without an UpdatedFriendList method; the
		// delegate object itself must be set.
		friendSelectorDelegate.SendMessage("UpdatedFriendList", friendList, SendMessageOptions.DontRequireReceiver);
	}

	//Callback when a userPanel is click. 
	public void ClickedUserPanel(Player aFriend)
	{
		// Receives the friend from a panel click and forwards it as SelectedFriend to the
		// delegate.
		friendSelectorDelegate.SendMessage("SelectedFriend", aFriend, SendMessageOptions.DontRequireReceiver);
	}

}
