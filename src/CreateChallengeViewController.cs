/*
 * Drives the screen for challenging a friend, showing the local player and a chosen remote player
 * side by side with built vehicle and posed models, name, score and level. The friend list
 * populator gets this GameObject as delegate and reports back through SelectedFriend and
 * UpdatedFriendList. The challenge button asks ApiClient to create the challenge, and the answer
 * arrives in ApiRequestCallback or an ApiRequestException overload. A returned Race shows the
 * loading screen and goes to NavigationController, after which Update reports progress from the
 * operation given to SetSceneLoadingOperation.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Jalrivik.Belberen;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Garage;
using Jalrivik.Api;

public class CreateChallengeViewController : MonoBehaviour
{
    public LoadingScreenController loadingScreen;
    public FriendListPopulator friendsListPopulator;

	/// <summary>
	/// While non-null, Update pushes its progress to the loading screen every frame; it is only
	/// assigned through SetSceneLoadingOperation.
	/// </summary>
	public AsyncOperation sceneLoader;

	public GameObject localPoseBelberenSlot;
	public GameObject localVehicleSlot;

	public GameObject remotePoseBelberenSlot;
	public GameObject remoteVehicleSlot;
	
	public Button challengeUserButton;

	public Text challengeUserButtonText;

	private GameObject localPoseBelberen,
		localVehicle,
		remotePoseBelberen,
		remoteVehicle;
	
	private ApiClient apiClient;

	private Player localPlayer,
		selectedPlayer;

    public Text errorsLabel;

	public Text localUsernameText;
	public Text remoteUsernameText;
	public Text localScoreLabel;
	public Text remoteScoreLabel;
	public Text localLevelLabel;
	public Text remoteLevelLabel;

	public GameObject remotePlayerOverlay;

	/// <summary>
	/// Becomes true on the first selection, whether made by the user or picked at random in
	/// UpdatedFriendList, and from then on list updates keep the current choice.
	/// </summary>
	private bool hasSelectedFriend;
	
	/// <summary>
	/// Counts every SelectedFriend call on this screen, including the random pick, and is sent with
	/// the select and challenge events.
	/// </summary>
	private int consecutiveSelects;
					
	void Start ()
    {
		localPlayer = GameData.SharedData().localPlayer;
		apiClient = ApiClient.SharedClient();
		
		// ClearErrors enables the challenge button, so it must run before UpdateRemotePlayerGUI,
		// which disables it again while no friend is selected.
		ClearErrors();
		UpdateLocalPlayerGUI();
		UpdateRemotePlayerGUI();

		friendsListPopulator.SetDelegate(this.gameObject);
		
		// Only accepted connections count as friends here; pending ones are left out of the
		// reported number.
		int amtFriends = 0;

		foreach(PlayerConnection conn in localPlayer.SocialConnections.Connections)
		    if(conn.State == PlayerConnectionState.ACCEPTED_PLAYER_CONNECTION_STATE)
				amtFriends++;		
				
	    EventHandler.SharedEventHandler().ChallengeFriendShow(amtFriends);
	}

	void Update ()
	{
		if (sceneLoader != null)
		{
			loadingScreen.UpdateStatus("Loading level..", sceneLoader.progress);
		}
		
		// Escape is acted on only while CreateChallengeScene is the active scene, so presses while
		// another scene is active do not pop from here.
		if(Input.GetKeyDown(KeyCode.Escape)) {
			if(SceneManager.GetActiveScene().name.Equals("CreateChallengeScene")) {
				OnBackButtonPressed();
			}
		}
	}

	public void SetSceneLoadingOperation(AsyncOperation anOperation) {
		sceneLoader = anOperation;
	}

	public void SelectedFriend(Player aPlayer)
	{
		hasSelectedFriend = true;
		consecutiveSelects++;
		EventHandler.SharedEventHandler().ChallengeFriendSelectFriend(consecutiveSelects);
		selectedPlayer = aPlayer;
		UpdateRemotePlayerGUI();
	}

	/// <summary>
	/// Picks a friend once, when no one has been chosen yet: Random.Range with int arguments
	/// excludes the upper bound, so with 3 connections the index is 0, 1 or 2. An empty list leaves
	/// the remote side empty.
	/// </summary>
	public void UpdatedFriendList(List<PlayerConnection> connections)
	{
		if(!hasSelectedFriend && connections.Count > 0)
			SelectedFriend(connections[UnityEngine.Random.Range(0, connections.Count)].Friend);
	}

	public void ClearErrors()
	{
		errorsLabel.text = string.Empty;
		errorsLabel.enabled = false;
		challengeUserButton.interactable = true;
	}
	
	/// <summary>
	/// Re-enables the challenge button so the user can retry after DidPressChallengeButton disabled
	/// it for the request.
	/// </summary>
	public void DisplayError(string anErrorMessage)
	{
		errorsLabel.text = anErrorMessage;
		errorsLabel.enabled = true;
		challengeUserButton.interactable = true;
	}

	public void OnFindFriendsButtonPressed() {
		EventHandler.SharedEventHandler().ChallengeSearchFriendPress(friendsListPopulator.GetFriendCount());
		bool animate = true;
		NavigationController.SharedController().PushScene("FriendsScene", "presentFriendSearch");
	}

	public void OnBackButtonPressed() {
		bool animate = true;
		NavigationController.SharedController().PopScene(animate);
	}

	void UpdateLocalPlayerGUI() {
		// Remove old player cars
		if(localPoseBelberen != null) {
			Destroy(localPoseBelberen);
			localPoseBelberen = null;
		}
		if(localVehicle != null) {
			Destroy(localVehicle);
			localVehicle = null;
		}
		
		// References are kept so the next call can destroy these models before building new ones.
		AvatarBuilder aAvatarBuilder = new AvatarBuilder();
		localVehicle = aAvatarBuilder.BuildVehicleForPlayer(localPlayer, localVehicleSlot, null);
		localPoseBelberen = aAvatarBuilder.BuildPoseBelberenForPlayer(localPlayer, localPoseBelberenSlot, null, 0.75f);
				
		localUsernameText.text = localPlayer.Profile.UserName;
		localScoreLabel.text = "" + localPlayer.Stats.Score;
		localLevelLabel.text = "" + localPlayer.Stats.Level;
	}
	
	void UpdateRemotePlayerGUI() {
		// Remove old remote player cars
		if(remotePoseBelberen != null) {
			Destroy(remotePoseBelberen);
			remotePoseBelberen = null;
		}
		if(remoteVehicle != null) {
			Destroy(remoteVehicle);
			remoteVehicle = null;
		}

		// Display cars
		if(selectedPlayer == null) {
			// With nobody selected the overlay covers the remote side, the labels are emptied and
			// the challenge button can't be clicked.
			remotePlayerOverlay.SetActive(true);
			challengeUserButton.interactable = false;
			challengeUserButtonText.text = "Challenge friend";
			remoteScoreLabel.text = string.Empty;
			remoteLevelLabel.text = string.Empty;
			remoteUsernameText.text = string.Empty;

			return;
		}
		
		remotePlayerOverlay.SetActive(false);
			
		challengeUserButtonText.text = "Challenge " + selectedPlayer.Profile.UserName;
					
		// Choosing a player wipes any error from a previous attempt and re-enables the challenge
		// button.
		ClearErrors();
		
		AvatarBuilder aAvatarBuilder = new AvatarBuilder();
		remoteVehicle = aAvatarBuilder.BuildVehicleForPlayer(selectedPlayer, remoteVehicleSlot, null);
		remotePoseBelberen = aAvatarBuilder.BuildPoseBelberenForPlayer(selectedPlayer, remotePoseBelberenSlot, null, 0.75f);
		
		remoteUsernameText.text = selectedPlayer.Profile.UserName;
		remoteScoreLabel.text = "" + selectedPlayer.Stats.Score;
		remoteLevelLabel.text = "" + selectedPlayer.Stats.Level;
	}

	public void DidPressChallengeButton() {
		if(selectedPlayer == null)
			return;
		
		EventHandler.SharedEventHandler().ChallengeFriendChallengeFriend(consecutiveSelects);
		
		// Stays disabled until ApiClient answers; an exception callback turns it back on through
		// DisplayError, while a returned race leaves it off as loading begins.
		challengeUserButton.interactable = false;
		
		apiClient.CreateChallengeAgainstPlayer(selectedPlayer, this);
	}

	void PreloadRace(Race aRace)
	{
		bool animate = false;

		loadingScreen.gameObject.SetActive(true);
		// Needs a Sprite under Resources at GUI/TrackPortraits/ named exactly after the track.
		loadingScreen.SetLoadingScreen(Instantiate(Resources.Load<Sprite>("GUI/TrackPortraits/" + aRace.Track.Name)));
		// Progress starts at 0 here; after that Update reports the progress of the operation
		// passed to SetSceneLoadingOperation.
		loadingScreen.UpdateStatus("Loading level..", 0);
		NavigationController.SharedController().PlayRace(aRace, this);
	}

	public void DidPressGarageButton()
	{
		EventHandler.SharedEventHandler().ChallengeFriendGaragePress();
        NavigationController.SharedController().PushScene("GarageScene");
	}	

	public void DidPressWardrobeButton()
	{
		EventHandler.SharedEventHandler().ChallengeFriendWardrobePress();
        NavigationController.SharedController().PushScene("WardrobeScene");
	}

    #region ApiClient Callbacks

    /// <summary>
    /// The method name is not checked, so any Race delivered here starts loading that race.
    /// </summary>
    public void ApiRequestCallback(Race aRace, string method)
	{
		this.PreloadRace(aRace);
	}

	/// <summary>
	/// Each exception overload maps one error type to a fixed message, and each goes through
	/// DisplayError, which re-enables the challenge button.
	/// </summary>
	public void ApiRequestException(InvalidSocialConnectionException ex, string method)
	{
		DisplayError("You cannot challenge this person at the moment");
	}

	public void ApiRequestException(InvalidChallengeStateServiceException ex, string method)
	{
		DisplayError("You cannot accept this challenge");
	}

	public void ApiRequestException(BadRequestException ex, string method)
	{
		DisplayError("Server issues, please try again later");
	}

	public void ApiRequestException(InternalErrorException ex, string method)
	{
		DisplayError("Server issues, please try again later");
	}
	#endregion
}
