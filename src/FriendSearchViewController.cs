/*
 * Runs the friend search panel: a typed query goes to the UserSearchListPopulator, which reports
 * picks back through SelectedPlayer and AddFriend once Start registers this GameObject as
 * delegate. Selecting a result opens the profile panel, and adding one sends a friend request
 * through ApiClient, whose answer arrives in ApiRequestCallback or an ApiRequestException
 * overload.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen;
using Jalrivik.Belberen.Player;
using Jalrivik.Api;

public class FriendSearchViewController : MonoBehaviour {
	public Text errorsLabel;
	public InputField searchField;
	public PlayerProfilePanel playerPanel;
	public UserSearchListPopulator userSearchResultList;
	public GridLayoutGroup userSearchResultGridLayout;

	public FriendsViewController friendsViewController;

	private ApiClient apiClient;
	
	private int consecutiveSelects;

	void Start () {
		apiClient = ApiClient.SharedClient();
		userSearchResultList.SetDelegate(this.gameObject);
		
		RectTransform aRectTransform = userSearchResultGridLayout.gameObject.GetComponent<RectTransform>();
		// Each result cell takes the grid's full width and 60% of its height, so a 400 by 500 grid
		// gives 400 by 300 cells.
		userSearchResultGridLayout.cellSize = new Vector2(aRectTransform.rect.width, aRectTransform.rect.height * 0.6f);
	}

	public void Close() {
		playerPanel.gameObject.SetActive(false);
		friendsViewController.CloseFriendSearchPanel();
	}

	public void SearchButtonPressed() {
		EventHandler.SharedEventHandler().FriendsSeachPress(searchField.text);
		userSearchResultList.SearchWithQuery(searchField.text);
	}

	public void AddFriend(Player aPlayer) {
		// Reports how many profiles have been opened on this panel so far, since
		// consecutiveSelects only grows in SelectedPlayer.
		EventHandler.SharedEventHandler().FriedsSearchResultAdd(consecutiveSelects);
		apiClient.AddFriend(aPlayer.Id, this);
	}

	public void SelectedPlayer(Player aPlayer) {
		consecutiveSelects++;
		EventHandler.SharedEventHandler().FriendsSearchResultPress(consecutiveSelects);
		playerPanel.gameObject.SetActive(true);
		playerPanel.ApplyData(aPlayer);
	}

	public void DisplayError(string anErrorMessage)
	{
		errorsLabel.enabled = true;
		errorsLabel.text = anErrorMessage;
	}

	public void HideErrors()
	{
		errorsLabel.text = string.Empty;
		errorsLabel.enabled = false;
	}

	public void ApiRequestException(InternalErrorException ex, string method)
	{
		DisplayError("Server issues, please try again");
	}

	public void ApiRequestException(BadRequestException ex, string method)
	{
		DisplayError("An error occured, please try again");
	}

	public void ApiRequestException(InvalidSocialConnectionException ex, string method)
	{
		DisplayError("Cannot add yourself as a friend");
	}

	/// <summary>
	/// Accepted and pending states both count as success and close the panel; any other returned
	/// state shows an error instead.
	/// </summary>
	public void ApiRequestCallback(PlayerConnectionState aState, string method)
	{
		if(aState == PlayerConnectionState.ACCEPTED_PLAYER_CONNECTION_STATE || 
			aState == PlayerConnectionState.PENDING_PLAYER_CONNECTION_STATE)
		{
			HideErrors();
			Close();
		}
		else
			DisplayError("Could not add this user");
	}
}
