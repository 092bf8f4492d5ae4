/*
 * Shows player search results as a grid of user panels. SearchWithQuery hands the query and this
 * component to the shared ApiClient. ApiRequestCallback then reports the result count, shows or
 * hides the error label and rebuilds the panels, while the ApiRequestException overloads only show
 * a message. A click on a panel comes back through ClickedUserPanel and is forwarded to the
 * delegate set by SetDelegate.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Thrift.Protocol;	
using UnityEngine.UI;
using Jalrivik.Api;
using Jalrivik.Belberen.Player;

public class UserSearchListPopulator : MonoBehaviour
{
	public GridLayoutGroup gridLayout;
	public Text errorsLabel;
	public GameObject friendListPanel;
	public RectTransform viewport;
	
	private GameObject playerfriendSelectorDelegate;
	
	private ApiClient apiClient;
	private GameData gameData;
	
	private List<GameObject> cells;
	
	void Start () 
	{		
		cells = new List<GameObject>();
		apiClient = ApiClient.SharedClient();		
		HideErrorMessages();
	}
	
	public void SetDelegate(GameObject aDelegate)
	{
		this.playerfriendSelectorDelegate = aDelegate;
	}
	
	/**
	 * Executes a player search for searchQuery.
	 */
	public void SearchWithQuery(string searchQuery)
	{
		this.apiClient.SearchPlayer(searchQuery, this);
	}
	
	public void DisplayErrorMessage(string aMessage)
	{
		this.errorsLabel.enabled = true;
		this.errorsLabel.text = aMessage;
	}
	
	public void HideErrorMessages()
	{
		this.errorsLabel.text = String.Empty;
		this.errorsLabel.enabled = false;
	}
	
	private void PopulateWithPlayerList(List<Player> playerList)
	{
		foreach (GameObject cell in this.cells)
		{
			// DestroyImmediate removes the old panels at once, so they are gone before the new
			// ones are parented in the same call.
			DestroyImmediate(cell);
		}
		
		this.cells.RemoveRange(0, this.cells.Count);		
		
		Rect viewportRect = this.viewport.rect;
		// There is one full-width row per player, each 24% of the viewport height: a 400 by 600
		// viewport gives cells of 400 by 144, and the z of 0 is dropped.
		gridLayout.cellSize = new Vector3(viewportRect.width, viewportRect.height * 0.24f);
			
		foreach (Player player in playerList)
	    {
			GameObject aFriendPanel = Instantiate(Resources.Load<GameObject>("GUI/FriendSelector/UserPanel"));
			aFriendPanel.transform.SetParent(friendListPanel.transform);
			aFriendPanel.transform.localScale = Vector3.one;
			
			UserPanel friendPanel = aFriendPanel.GetComponent<UserPanel>();
			friendPanel.setUser(player);
			friendPanel.setClickDelegate(this.gameObject);
			
			cells.Add(aFriendPanel);
	    }
	}
	
	public void ClickedUserPanel(Player aFriend)
	{
		// Null clicks are ignored.
		if(aFriend != null)
		{
			this.playerfriendSelectorDelegate.SendMessage("SelectedPlayer", aFriend);
		}
	}
	
	public void ApiRequestCallback(List<Player> playerList, string method)
	{	
		EventHandler.SharedEventHandler().FriendsSearchResult(playerList.Count);
		
		if(playerList.Count > 0)
		{
			HideErrorMessages();
		}
		else
		{
			// An empty result still runs PopulateWithPlayerList, which clears the previous
			// results.
			DisplayErrorMessage("No users found");
		}
		
		PopulateWithPlayerList(playerList);
	}

	public void ApiRequestException(System.Exception ex, string method)
	{
		DisplayErrorMessage("An error occurred, please try again");
	}
	
	public void ApiRequestException(Jalrivik.Api.InternalErrorException ex, string method)
	{
		DisplayErrorMessage("Server error, please try again");
	}
	
	public void ApiRequestException(Jalrivik.Api.BadRequestException ex, string method)
	{
		DisplayErrorMessage("Request error, please try again");
	}
}
