/*
 * Lists the local player's pending challenges and shows the local player and the selected
 * challenger side by side so one can be accepted. While enabled it listens to GameData's
 * pending-challenge updates to repopulate the list. The list populator calls SelectedChallenge,
 * which stores the race and redraws the opponent's avatar and the accept button. Accepting sends
 * the race to the API client, whose callback checks the id and preloads the race: it shows the
 * loading screen, drops the challenge from the pending list and asks navigation to play. The load
 * operation handed back through SetSceneLoadingOperation then drives the loading bar in Update.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using Jalrivik.Api;
using Jalrivik.Belberen;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Player;

public class IncomingChallengesViewController : MonoBehaviour {
	public LoadingScreenController loadingScreen;
    public ChallengeListPopulator challengeListPopulator;

	public GameObject localPoseBelberenSlot;
	public GameObject localVehicleSlot;
	public GameObject remotePoseBelberenSlot;
	public GameObject remoteVehicleSlot;
    public Text localUsernameText;
    public Text remoteUsernameText;
    public Text localScoreLabel;
    public Text remoteScoreLabel;
    public Text localLevelLabel;
    public Text remoteLevelLabel;
    public Button challengeButton;
    public AsyncOperation sceneLoader;
	public GameObject remotePlayerOverlay;

	private GameObject localPoseBelberen;
	private GameObject localVehicle;
	private GameObject remotePoseBelberen;
	private GameObject remoteVehicle;

    ApiClient _apiClient;

    Player localPlayer;
    Race selectedChallenge;
    /// <summary>
    /// Counts selections since the scene started. The count is sent with the select and accept
    /// analytics events.
    /// </summary>
    private int consecutiveSelects = 0;
    /// <summary>
    /// Subscribing in OnEnable and unsubscribing in OnDisable means the static event only reaches
    /// this controller while it is enabled.
    /// </summary>
    void OnEnable() {
        GameData.OnPendingChallengesUpdate += LoadChallenges;
    }

    void OnDisable() {
        GameData.OnPendingChallengesUpdate -= LoadChallenges;
    }

    void Start () {
        _apiClient = ApiClient.SharedClient (null);
		localPlayer = GameData.SharedData ().localPlayer;

		UpdateLocalPlayerGUI ();
		// With no challenge selected yet, this only shows the remote overlay.
		UpdateRemotePlayerGUI ();

        challengeListPopulator.SetDelegate(this.gameObject);

        LoadChallenges();
        UpdateUI();
        EventHandler.SharedEventHandler().IncomingChallengesShow(GameData.SharedData().pendingChallenges.Count);
    }

    void Update()
    {
        if (sceneLoader != null)
        {
            loadingScreen.UpdateStatus("Loading level..", sceneLoader.progress);
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (SceneManager.GetActiveScene().name.Equals("IncomingChallengesScene"))
            {
                OnBackButtonPressed();
            }
        }
    }

    private void LoadChallenges() {
        challengeListPopulator.PopulateWithChallengeList(GameData.SharedData().pendingChallenges);
    }

    public void SelectedChallenge(Race aChallenge) {
        consecutiveSelects++;
        EventHandler.SharedEventHandler().IncomingChallengesSelectChallenge(consecutiveSelects);
        this.selectedChallenge = aChallenge;
        UpdateRemotePlayerGUI();
        UpdateUI();
    }


    public void OnBackButtonPressed() {
		bool aShouldPopToMainMenu = true;
		NavigationController.SharedController().PopScene(aShouldPopToMainMenu);
    }

	/// <summary>
	/// With no selection, the button is disabled and shows a prompt. Otherwise it is enabled and
	/// names the first result whose player is not the local player, or says just "Race" when there
	/// are no results.
	/// </summary>
	private void UpdateUI() {
		string aPlayerId = GameData.SharedData().localPlayer.Id;

        Text challengeButtonText = challengeButton.GetComponentInChildren<Text>();

        if(selectedChallenge == null) {
			challengeButton.interactable = false;
			challengeButtonText.text = "No Challenge selected";
            return;
        }

		RaceResult gameResult = null;
        if (selectedChallenge.Results != null)
        foreach (RaceResult result in selectedChallenge.Results)
        {
            if (!result.Player.Id.Equals(aPlayerId))
            {
                gameResult = result;
                break;
            }
        }

        challengeButton.interactable = true;
        challengeButtonText.text = gameResult != null ? "Race " + gameResult.Player.Profile.UserName : "Race";
	}

	private void UpdateLocalPlayerGUI() {
		if (localPoseBelberen != null) {
			Destroy (localPoseBelberen);
			localPoseBelberen = null;	
		}

		if(localVehicle != null) {
			Destroy(localVehicle);
			localVehicle = null;
		}

		AvatarBuilder avatarBuilder = new AvatarBuilder ();
		localVehicle = avatarBuilder.BuildVehicleForPlayer (localPlayer, localVehicleSlot);
		// The 0.75f is passed through unchanged to the avatar builder.
		localPoseBelberen = avatarBuilder.BuildPoseBelberenForPlayer(localPlayer, localPoseBelberenSlot, null, 0.75f);

        localUsernameText.text = localPlayer.Profile.UserName;
        localScoreLabel.text = string.Empty + localPlayer.Stats.Score;
		localLevelLabel.text = string.Empty + localPlayer.Stats.Level;
    }
    
	private void UpdateRemotePlayerGUI() {
		string aPlayerId = GameData.SharedData().localPlayer.Id;

		if (remotePoseBelberen != null) {
			Destroy (remotePoseBelberen);
			remotePoseBelberen = null;	
		}

		if(remoteVehicle != null) {
			Destroy(remoteVehicle);
			remoteVehicle = null;
		}

		// The overlay covers the opponent's side whenever there is no challenge or it has no
		// results yet.
		if (selectedChallenge == null || selectedChallenge.Results == null)
		    {
			remotePlayerOverlay.SetActive (true);
            return;
		}
		remotePlayerOverlay.SetActive (false);

		Player remotePlayer = null;
        // The opponent is the first result whose player id differs from the local player's.
        foreach (RaceResult result in selectedChallenge.Results)
        {
            if (!result.Player.Id.Equals(aPlayerId))
            {
                remotePlayer = result.Player;
                break;
            }
        }

		AvatarBuilder avatarBuilder = new AvatarBuilder ();
		remoteVehicle = avatarBuilder.BuildVehicleForPlayer (remotePlayer, remoteVehicleSlot);
		remotePoseBelberen = avatarBuilder.BuildPoseBelberenForPlayer (remotePlayer, remotePoseBelberenSlot, null, 0.75f);

        remoteUsernameText.text = remotePlayer.Profile.UserName;
        remoteScoreLabel.text = string.Empty + remotePlayer.Stats.Score;
		remoteLevelLabel.text = string.Empty + remotePlayer.Stats.Level;
    }

	// UI methods
	public void DidPressAcceptChallengeButton() {        
        // Accepting with nothing selected sends neither the analytics event nor a request.
        if(selectedChallenge == null) {
            return;
        }

        EventHandler.SharedEventHandler().IncomingChallengesAcceptChallenge(consecutiveSelects);
        _apiClient.AcceptChallenge(localPlayer, selectedChallenge, this);
	}

    public void SetSceneLoadingOperation (AsyncOperation anOperation) {
        sceneLoader = anOperation;
    }

    private void PreloadRace(Race aRace) {
		// Request show LoadingScreen
		loadingScreen.gameObject.SetActive (true);

		loadingScreen.SetLoadingScreen(Instantiate (Resources.Load<Sprite> ("GUI/TrackPortraits/" + aRace.Track.Name)));
		loadingScreen.UpdateStatus ("Loading level..", 0);

        // RemoveAll drops every pending entry with this id, so the list no longer offers a
        // challenge that is already being raced.
        if (GameData.SharedData().pendingChallenges.Exists(r => r.Id == aRace.Id))
        {
            GameData.SharedData().pendingChallenges.RemoveAll(r => r.Id == aRace.Id);
        }

		// Request that Race scene is loaded.
        NavigationController.SharedController().PlayRace(aRace, this);
	}

	public void DidPressGarageButton() {
        EventHandler.SharedEventHandler().IncomingChallengesGaragePress();
        NavigationController.SharedController().PushScene ("GarageScene");
	}

	public void DidPressWardrobeButton() {
        EventHandler.SharedEventHandler().IncomingChallengesWardrobePress();
        NavigationController.SharedController().PushScene ("WardrobeScene");
	}

    /// <summary>
    /// This only runs after an accept, which requires a selection, so selectedChallenge is set
    /// here.
    /// </summary>
    public void ApiRequestCallback(Race aRace, string method) {
        // kind of redundant check, but we never know what the server may be doing
        if (aRace.Id == selectedChallenge.Id)
        {
            PreloadRace(aRace);
        }
        else
        {
            throw new System.Exception("Invalid challenge returned");
        }
    }
}
