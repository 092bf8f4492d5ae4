/*
 * Runs the main menu. Start fetches GameData and reloads MainScene when there is no local player.
 * Otherwise it fills the friend and challenge badges and the info panel, makes sure a
 * LocalRequestQueueHandler exists, and shows the canvas. The GameData player and challenge events
 * are subscribed in OnEnable and removed in OnDisable, and they refresh the same badges. When the
 * menu was presented from the main scene and more than one request is waiting, a notification JSON
 * is built locally and handed to the notification handler as if it had arrived remotely. Menu
 * buttons log an analytics event and then push the chosen scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen;

/// <summary>
/// Main menu: keeps the friend and challenge request badges and info panel in step with GameData
/// events and sends button presses to scene navigation.
/// </summary>
public class MainMenu : MonoBehaviour
{
	public Canvas menuCanvas;
	public Image challengeRequestBadgeBG;
	public Image friendRequestBadgeBG;
	public Text challengeRequestText;
	public Text friendRequestText;
	public UserInfoPanelController infoPanel;

	private GameData gameData;
	private Player currentPlayer;

	private LocalRequestQueueHandler queueHandler;

	/// <summary>
	/// Cached so the button handlers can send the current counts with their analytics events.
	/// </summary>
	private int pendingFriendCount;
	private int incomingChallengesCount;

	void OnEnable ()
	{
		// These handlers read gameData, which is assigned in Start, so they depend on Start having
		// run first.
		GameData.OnPlayerUpdate += ReloadPlayer;
		GameData.OnPendingChallengesUpdate += ReloadChallengeBadge;
	}

	void OnDisable ()
	{
		GameData.OnPlayerUpdate -= ReloadPlayer;
		GameData.OnPendingChallengesUpdate -= ReloadChallengeBadge;
	}

	void ReloadPlayer ()
	{
		currentPlayer = gameData.localPlayer;

        UpdateFriendRequestData(currentPlayer.SocialConnections.Connections);

		UpdateChallengeRequestBadge (gameData.pendingChallenges);
		
		infoPanel.UpdatePlayer (currentPlayer);
	}

	void ReloadChallengeBadge ()
	{
		UpdateChallengeRequestBadge(gameData.pendingChallenges);
	}
	
	void Start () {
		LoadUserPrefs ();

		gameData = GameData.SharedData ();

		if (gameData.localPlayer == null) {
			UnityEngine.SceneManagement.SceneManager.LoadScene ("MainScene");
		} else {
			ReloadPlayer ();
			CreateLocalRequestQueueHandler ();
			menuCanvas.enabled = true;
		}
		
		// Runs even when the local player is null and the scene reload has been requested.
		if (ShouldPresentForcedSignupWithPlayer (gameData.localPlayer)) {
			NavigationController.SharedController ().PresentScene ("RegisterUserScene");
		}

		EventHandler.SharedEventHandler ().MainMenuShow ();
	}

	private bool ShouldPresentForcedSignupWithPlayer (Player aPlayer)
	{
		return false;
	}

	private void LoadUserPrefs ()
	{
		// GetFloat returns 0 for a missing key; MainViewController writes the default of 0.8 on
		// first launch.
		AudioListener.volume = PlayerPrefs.GetFloat ("SoundEffectVolume");
	}

	private void CreateLocalRequestQueueHandler ()
	{
		// Instantiate the Local Request Queue Handler
		GameObject localQueueObj = GameObject.Find ("LocalRequestQueueHandler");
		// The lookup is by name, so the menu reuses an existing handler. The clone is renamed
		// because Instantiate appends "(Clone)", and without the rename the next Find would not
		// match.
		if (localQueueObj == null) {
			localQueueObj = Instantiate (Resources.Load<GameObject> ("Prefabs/LocalRequestQueueHandler"));
			localQueueObj.name = "LocalRequestQueueHandler";
			queueHandler = localQueueObj.GetComponent<LocalRequestQueueHandler> ();
		}
	}

	void Update () {
	}

	public void ForceReloadContentButtonTapped ()
	{
		Destroy (NavigationController.SharedController ());
		UnityEngine.SceneManagement.SceneManager.LoadScene ("MainScene");
	}

	public void OnFeedbackButtonPressed ()
	{
		EmailHandler.SendFeedbackEmail ();
	}
	
	public void OnTransitionButton (string sceneName) {
		// The checks are substring matches and the first match wins, so "GarageScene" logs the
		// garage event. A name that matches none of them still gets pushed, just without an
		// analytics event.
		if (sceneName.Contains ("Garage")) {
			EventHandler.SharedEventHandler().MainMenuGaragePress ();
		} else if (sceneName.Contains ("Wardrobe")) {
			EventHandler.SharedEventHandler ().MainMenuWardrobePress ();
		} else if (sceneName.Contains ("Profile")) {
			EventHandler.SharedEventHandler ().MainMenuProfilePress ();
		} else if (sceneName.Contains ("Settings")) {
			EventHandler.SharedEventHandler ().MainMenuSettingsPress ();
		} else if (sceneName.Contains ("Friends")) {
            EventHandler.SharedEventHandler().MainMenuFriendsPress(pendingFriendCount);
        } else if (sceneName.Contains ("PlayMenu")) {
            EventHandler.SharedEventHandler().MainMenuStartRacePress(incomingChallengesCount);
		}

		NavigationController.SharedController ().PushScene(sceneName);
	}

	void UpdateChallengeRequestBadge(List<Race> challenges) {
		incomingChallengesCount = challenges.Count;
		challengeRequestText.text = string.Empty + incomingChallengesCount;
		challengeRequestBadgeBG.gameObject.SetActive (incomingChallengesCount > 0);
		challengeRequestText.gameObject.SetActive (incomingChallengesCount > 0);
		// A single challenge only lights the badge; a popup appears from two challenges upward,
		// and only when the menu was presented from the main scene.
		if (NavigationController.SharedController().IsPresentedFromMainScene() && incomingChallengesCount > 1) {
			FireLocalChallengeNotification (incomingChallengesCount);
		}
	}

	private void UpdateFriendRequestData (List<PlayerConnection> friends)
	{
		pendingFriendCount = 0;
		foreach (PlayerConnection friend in friends) {
			// Only incoming pending requests are counted. For example, one pending incoming, one
			// pending outgoing and one accepted connection give a count of 1.
			if (friend.State == PlayerConnectionState.PENDING_PLAYER_CONNECTION_STATE && !friend.IsOutgoingRequest) {
				pendingFriendCount++;
			}
		}
		SetFriendRequestBadgeCount (pendingFriendCount);
        if (NavigationController.SharedController().IsPresentedFromMainScene() && pendingFriendCount > 1)
        {
            FireLocalFriendRequestNotification(pendingFriendCount);
        }
	}

	private void FireLocalChallengeNotification (int requestCount)
	{
		TTNotificationHandler notificationHandler = GameObject.Find ("NotificationHandler").GetComponent<TTNotificationHandler>();
		// Uses the same entry point as a remote push, so the local popup follows the normal
		// notification display path.
		if (notificationHandler) {
			string json = CreateChallengeRequestNotification (requestCount);
			notificationHandler.ReceivedRemoteNotification (json);
		} else {
			Debug.LogError ("No notification handler found in scene!");
		}
	}

	private void FireLocalFriendRequestNotification (int requestCount)
	{
		TTNotificationHandler notificationHandler = GameObject.Find ("NotificationHandler").GetComponent<TTNotificationHandler>();
		if (notificationHandler) {
			string json = CreateFriendRequestNotification (requestCount);
			notificationHandler.ReceivedRemoteNotification (json);
		} else {
			Debug.LogError ("No notification handler found in scene!");
		}
	}

	/// <summary>
	/// Builds an object with alertType.viewType, title, body and alertButtons, where the single
	/// button's action names the scene it opens.
	/// </summary>
	private string CreateChallengeRequestNotification (int requestCount)
	{
		//Create a blank JSON object
		JSONObject json = new JSONObject ();

		//Create the inner alertType object
		JSONObject alertType = new JSONObject ();

		//Create the actions array to hold the ok button and its action
		JSONObject actions = new JSONObject ();
		JSONObject okButtonAction = new JSONObject ();
		
		okButtonAction.AddField ("title", "View Challenges");
		okButtonAction.AddField ("action", "IncomingChallengesScene");
		
		actions.Add (okButtonAction);
		alertType.AddField ("viewType", "multipleRaceNotification");

		//Populate the object
		json.AddField ("alertType", alertType);
		json.AddField ("title", "Incoming Challenges");
		string messageBody = "Welcome back! \n\n You've received " + requestCount + " challenges while you where away \n\n Don't keep them waiting!";
		json.AddField ("body", messageBody);
		json.AddField ("alertButtons", actions);
		
		return json.ToString ();
	}

	private string CreateFriendRequestNotification (int requestCount)
	{
		//Create a blank JSON object
		JSONObject json = new JSONObject ();

		//Create the inner alertType object
		JSONObject alertType = new JSONObject ();

		//Create the actions array to hold the ok button and its action
		JSONObject actions = new JSONObject ();
		JSONObject okButtonAction = new JSONObject ();
		
		okButtonAction.AddField ("title", "View Friends");
		okButtonAction.AddField ("action", "FriendsScene");
		actions.Add (okButtonAction);
		alertType.AddField ("viewType", "multipleFriendRequestNotification");
		
		//Populate the object
		json.AddField ("alertType", alertType);
		json.AddField ("title", "Friend Requests");
		string messageBody = "Welcome back! \n\n You've received " + requestCount + " friend requests while you where away \n\n Don't keep them waiting!";
		json.AddField ("body", messageBody);
		json.AddField ("alertButtons", actions);
		
		return json.ToString ();
	}


	/// <summary>
	/// At zero, both the badge background and its number are hidden.
	/// </summary>
	private void SetFriendRequestBadgeCount(int count) {
		friendRequestText.text = string.Empty + count;
		if (count > 0) {
			friendRequestBadgeBG.gameObject.SetActive (true);
			friendRequestText.gameObject.SetActive (true);
		} else {
			friendRequestBadgeBG.gameObject.SetActive (false);
			friendRequestText.gameObject.SetActive (false);
		}
	}
}
