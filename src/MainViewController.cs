/*
 * Runs the startup loading screen as a chain of API calls, where each callback starts the next
 * step. The chain fetches the config, then, if the client is authenticated and the tutorial is
 * done, syncs the player, then fetches pending challenges, and finally saves and pushes the menu
 * scene. Without authentication or a finished tutorial, the login scene is pushed instead. A
 * server message with no response options sets a flag that stops the chain after the config step.
 * Transport failures are counted: the first one silently reruns Start, and a second consecutive
 * one shows an error and the retry button.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Jalrivik.Belberen;
using Jalrivik.Api;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Gameplay;
using Thrift.Transport;
using Jalrivik.Model.Config;
using Jalrivik.Model.Messages;
using UnityEngine.CrashLog;

public class MainViewController : MonoBehaviour
{
	public LoadingScreenController loadingScreenController;
	public GameObject retryButton;

	/// <summary>
	/// Set when a server message offers no responses; once set, the config callback returns before
	/// any navigation.
	/// </summary>
	private bool _blockGame;
	private GameData _gameData;
	private ApiClient _apiClient;
	private float _currentProgress;
	/// <summary>
	/// Reset only when the challenges step succeeds, so failures at any earlier step add up across
	/// retries.
	/// </summary>
	private int _consecutiveTransportFailures;

	void Awake()
	{
		InitializeApplicationDefaults ();
		InitializeDefaultUserPrefs ();
	}

	void InitializeDefaultUserPrefs ()
	{
		// Defaults are written only when the key is absent, so values already saved are kept.
		if (!PlayerPrefs.HasKey ("SoundEffectVolume")) {
			PlayerPrefs.SetFloat ("SoundEffectVolume", 0.8f);
		} 
		if (!PlayerPrefs.HasKey ("DisableNotifications")) {
			PlayerPrefs.SetInt ("DisableNotifications", 0);
		}
	}

	void InitializeApplicationDefaults()
	{
		Application.targetFrameRate = 60;
	}

	void Start ()
	{
		retryButton.SetActive (false);

		_gameData = GameData.SharedData ();
		GameConfig config = new GameConfig ();
		// The crash reports carry the local player's id when a player is stored, and an empty id
		// otherwise.
		if (_gameData.localPlayer != null) {
			CrashReporting.Init ("YOUR_CRASH_REPORTING_APP_ID", config.GetGameVersion(), _gameData.localPlayer.Id);
		} else {
			CrashReporting.Init ("YOUR_CRASH_REPORTING_APP_ID", config.GetGameVersion(), string.Empty);
		}

		loadingScreenController.UpdateStatus ("Starting login..", 0f);

		IAuthenticator authenticator = new ZEDAuthenticator ();
		_apiClient = ApiClient.SharedClient (authenticator);
		ConfigUpdate (_apiClient);

		// Only a stored player who finished the tutorial registers for push at startup; other
		// players register after logging in.
		if (_gameData.localPlayer != null && GameData.GetCompletedTutorial ()) {
			TTNotificationHandler notificationHandler = GameObject.Find ("NotificationHandler").GetComponent<TTNotificationHandler> (); 
			notificationHandler.RegisterForPushNotifications ();
		}
	}

	void LoadMainMenu()
	{
		_gameData.SaveGameToDisk ();
		_gameData.InitializePurchaser ();
		NavigationController.SharedController ().PushScene ("MenuScene");
	}
	
	private void ConfigUpdate(ApiClient client)
	{
		// Each step adds 0.2 to the progress bar. From a fresh start the config step shows 0.2,
		// the player sync 0.4 and the challenges step 0.6.
		_currentProgress += 0.2f;
		loadingScreenController.UpdateStatus ("Updating game config", _currentProgress);
		client.GetConfig (this);
	}

	private void PlayerUpdate(ApiClient client)
	{
		_currentProgress += 0.2f;
		loadingScreenController.UpdateStatus ("Syncing player", _currentProgress);
		client.GetPlayer (_gameData.localPlayer, this);
	}

	private void ChallengeUpdate(ApiClient client)
	{
		_currentProgress += 0.2f;
		loadingScreenController.UpdateStatus ("Getting Pending challenges", _currentProgress);
		client.GetPendingChallenges (_gameData.localPlayer, this);
	}

	#region ApiClientCallback

	public void ApiRequestCallback(ConfigResponse aConfig, string method)
	{
		loadingScreenController.UpdateStatus ("Storing game config");
        GameData.SharedData().UpdateConfig(aConfig);
        if (aConfig.MessageConfig != null)
        {
            HandleMessageConfig(aConfig.MessageConfig);
        }
        
        if (_blockGame)
        {
			return;
		}

		// Both conditions are required; either one failing sends the user to the login scene.
		if (_apiClient.GetAuthenticationState () == AuthState.AUTHENTICATED && GameData.GetCompletedTutorial()) {
			loadingScreenController.UpdateStatus("Login OK");
			PlayerUpdate(_apiClient);
		} else {
			loadingScreenController.UpdateStatus("Authentication needed");
			NavigationController.SharedController ().PushScene ("LoginScene");
		}
	}

	public void ApiRequestCallback(Jalrivik.Belberen.Player.Player aPlayer, string method)
	{
		_gameData.UpdatePlayer(aPlayer);
		loadingScreenController.UpdateStatus ("Player updated");
		ChallengeUpdate (_apiClient);
	}

	public void ApiRequestCallback(List<Race> challenges, string method)
	{
		_consecutiveTransportFailures = 0;
		loadingScreenController.UpdateStatus("Got " + challenges.Count + " new challenges");
		_gameData.UpdatePendingChallenges(challenges);

		LoadMainMenu ();
	}

	public void ApiRequestException (BadRequestException ex, string method)
	{
		HandleServerError ("Server error, please try restarting the game", method, ex);
	}

	public void ApiRequestException (InternalErrorException ex, string method)
	{
		HandleServerError ("Server error, please try restarting the game", method, ex);
	}

	public void ApiRequestException (TTransportException ex, string method)
	{
		_consecutiveTransportFailures++;
		// The first failure reruns Start once. A second one in a row, with no successful
		// challenges fetch in between, stops and shows the retry button.
		if (_consecutiveTransportFailures > 1) {
			HandleServerError ("Can't connect to game servers, please check your connectivity or try again later", method, ex);
			retryButton.SetActive (true);
		} else {
			Start ();
		}
	}

	public void RetryButtonPressed ()
	{
		Start ();
	}

	private void HandleServerError (string aMessage, string aMethod, System.Exception ex)
	{
		loadingScreenController.UpdateStatus (aMessage, 0);
		Debug.LogError (aMethod + " raised exception: " + ex.Message);
	}

    private void HandleMessageConfig(MessagingConfig aConfig)
    {
        // Only the first message is shown; an empty list shows nothing.
        if (aConfig.Messages.Count == 0)
        {
            return;
        }
        Message message = aConfig.Messages[0];

        MessageHandler messageHandler = MessageHandler.SharedHandler();
        messageHandler.ShowMessage(message);

        loadingScreenController.UpdateStatus(string.Empty, 0f);
        
        // A message with no response options leaves the user no way to dismiss it, so the rest of
        // the startup chain is blocked.
        if (message.Responses.Count == 0)
        {
            _blockGame = true;
        }
    }

	#endregion
}
