/*
 * Submits the local player's replay after a race and then shows the score, currency, level
 * progress and finishing list that come back. Start takes the race from the navigation stack's top
 * entry: when the replay length equals the quit marker it renders that race directly, otherwise it
 * sends the replay, and ApiRequestCallback later renders the server's race. UpdateUI then either
 * loads the bragging scene once, for a finished challenge, or fires level-up notifications right
 * away; in the bragging case ModalViewDismissed fires them after the modal closes. Every API
 * failure goes through HandleServerError, which shows a message and the main menu button.
 */
using System;


using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using Jalrivik.Api;
using Jalrivik.Belberen;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Player;
using Thrift.Transport;

public class GameEndViewController : MonoBehaviour {
    public GameObject awardsPanel;
    public Scrollbar progressIndicator;
    public Scrollbar previousProgressIndicator;
    public Image softCurrencyIcon;
    public Image hardCurrencyIcon;
    public Text statusLabel;
    public Text titleLabel;
    public Text scoreLabel;
    public Text levelText;
    public Text currencyAwardLabel;
    public Button replayButton;
    public Button mainMenuButton;
    public Camera mainCamera;
    public GameObject mainCanvas;
    public PlayerRaceResultListPopulator resultListPopulator;

    ApiClient apiClient;

    /// <summary>
    /// Set before UpdateUI on both paths, because TriggerLevelUpView reads it, including later from
    /// ModalViewDismissed.
    /// </summary>
    Race responseRace;
    /// <summary>
    /// Keeps the bragging scene from being loaded a second time if UpdateUI runs again.
    /// </summary>
    bool hasShownBraggingScreen;
    /// <summary>
    /// The award analytics event is sent at most once for each instance of this controller.
    /// </summary>
    bool hasTrackedAwards;

    void Awake ()
    {
        // Invoke runs on scaled time, so with a time scale of zero the delayed wait text set up in
        // Start would never appear.
        Time.timeScale = 1.0f;
    }

    void Start () {
        InitializeUI ();

        String aPlayerId = GameData.SharedData().localPlayer.Id;
		Race responseObject = NavigationController.SharedController().TopEntry().raceData;

		apiClient = ApiClient.SharedClient(null);

        if (responseObject != null) {
			RaceResult gameResult = null;
            // Stops at the first result whose player id matches the local player.
            foreach (RaceResult result in responseObject.Results)
            {
                if (result.Player.Id.Equals(aPlayerId))
                {
                    gameResult = result;
                    break;
                }
            }

			// If we didnt play (quit), only update UI.
			if (gameResult.Replay.Length == RaceController.raceEndQuitTime) {
				responseRace = responseObject;
				UpdateUI(responseObject);
			} else {
				// This controller is passed as the delegate. The reply arrives in
				// ApiRequestCallback, or in the ApiRequestException overload that matches the
				// exception type.
				apiClient.SubmitReplay(aPlayerId, responseObject.Id, gameResult.Replay, this);
			}

            // Only changes the status text after 3 seconds; an error cancels it, and a result hides
            // the label.
            Invoke ("UpdatePleaseWaitText", 3);
        } else {
            // With no race on the stack, nothing is submitted and no wait timer starts. ShowError
            // also reveals the main menu button so the player can leave.
            ShowError ("Could not send gameplay, please try again later");
        }
    }
		

	private void ShowError(string anError) {
        statusLabel.gameObject.SetActive (true);
        statusLabel.text = anError;
        mainMenuButton.gameObject.SetActive (true);
	}

    private void HideErrors() {
        statusLabel.text = string.Empty;
        statusLabel.gameObject.SetActive(false);
    }

    void ShowBraggingScreen() {
        mainCanvas.SetActive(false);
        // The scene is loaded additively, so this scene stays loaded underneath and
        // ModalViewDismissed can bring its canvas back.
        SceneManager.LoadScene("BraggingScreen", LoadSceneMode.Additive);
        hasShownBraggingScreen = true;
    }

    /// <summary>
    /// Runs when the bragging modal closes. It destroys that scene's scenery object, found by name,
    /// restores the canvas, then fires the level-up notifications that UpdateUI held back.
    /// </summary>
    public void ModalViewDismissed() {
        GameObject braggingScreenScenery = GameObject.Find("BraggingScreenScenery");
        Destroy(braggingScreenScenery);
        mainCanvas.SetActive(true);

        TriggerLevelUpView();
    }

    void TriggerLevelUpView () {
        RaceResult playerResult = null;
        // There is no break here, so if several results match, the last one wins.
        foreach (RaceResult result in responseRace.Results)
        {
            if (result.Player.Id.Equals(GameData.SharedData().localPlayer.Id))
            {
                playerResult = result;
            }
        }

        if (playerResult != null)
        {
            // Both flags can be set at once. The level notification is then fired first, then the
            // score tier one.
            if (responseRace.PlayerHasNewLevel)
            {
                FireLevelUpNotificationWithType(LevelUpTypes.LevelUpTypeLevel, playerResult.Player.Stats.Level);
            }

            if (responseRace.PlayerHasNewScoreTier)
            {
                FireLevelUpNotificationWithType(LevelUpTypes.LevelUpTypeScore, playerResult.Player.Stats.ScoreTier);
            }
        }
    }

    void FireLevelUpNotificationWithType(LevelUpTypes aType, int value)
    {
        TTNotificationHandler notificationHandler = GameObject.Find("NotificationHandler").GetComponent<TTNotificationHandler>();

        if (notificationHandler)
        {
            string notificationData = CreateLevelUpNotificationWithType(aType, value);
            notificationHandler.ReceivedRemoteNotification(notificationData);
        }
        else
        {
            Debug.LogError("No notification handler found in scene!");
        }
    }

    /// <summary>
    /// Builds a JSON string shaped like a remote notification, with a title, a body, an alertType
    /// object holding viewType and viewContext, one Continue button whose action is dismiss, and
    /// the value as a string. For example, score tier 3 gives viewContext "scoreLevel", the new
    /// score tier message and level "3".
    /// </summary>
    string CreateLevelUpNotificationWithType(LevelUpTypes aType, int value)
    {
        JSONObject jsonData = new JSONObject();
        JSONObject alertType = new JSONObject();
        JSONObject alertButtonData = new JSONObject();
        JSONObject alertButtons = new JSONObject();
        JSONObject button = new JSONObject();

        button.AddField("title", "Continue");
        button.AddField("action", "dismiss");
        alertButtons.Add(button);

        alertType.AddField("viewType", "levelUpNotification");
        jsonData.AddField("title", "Level up");

        string message;

        if (aType == LevelUpTypes.LevelUpTypeScore)
        {
            alertType.AddField("viewContext", "scoreLevel");
            message = "You have reached a new score tier!";
        }
        else
        {
            alertType.AddField("viewContext", "reputationLevel");
            message = "You have leveled up! ";
        }

        jsonData.AddField("alertType", alertType);
        jsonData.AddField("body", message);
        jsonData.AddField("alertButtons", alertButtons);
        jsonData.AddField("alertType", alertType);
        jsonData.AddField("level", "" + value);

        return jsonData.ToString();
    }

	/// <summary>
	/// Puts the screen into its waiting state. The awards panel, score and level labels, currency
	/// icons and both buttons stay hidden until a result or an error arrives.
	/// </summary>
	private void InitializeUI() {
        awardsPanel.SetActive(false);
        titleLabel.text = "Please wait!";
        statusLabel.text = "Submitting gameplay...";
        scoreLabel.text = string.Empty;
        currencyAwardLabel.text = string.Empty;
        levelText.text = string.Empty;
        currencyAwardLabel.text = string.Empty;

        softCurrencyIcon.enabled = false;
        hardCurrencyIcon.enabled = false;

        progressIndicator.size = 0;

        scoreLabel.enabled = false;
        levelText.enabled = false;

        mainMenuButton.gameObject.SetActive (false);
		replayButton.gameObject.SetActive (false);
	}

    // Invoked from Invoke(), in 3 seconds :-)
    private void UpdatePleaseWaitText () {
        statusLabel.text = "Submit taking longer than usual, hold on!";
    }

	private void UpdateUI(Race aRace) {
		string aPlayerId = GameData.SharedData().localPlayer.Id;

        // The race is stored on the navigation controller before the null check, so that step runs
        // even for a null race.
        NavigationController.SharedController().UpdateCurrentRace(aRace);

		replayButton.gameObject.SetActive (true);
        mainMenuButton.gameObject.SetActive(true);
        awardsPanel.SetActive(true);

		// A null race shows the buttons and an empty awards panel, then returns without clearing
		// the status label.
		if (aRace == null) {
			scoreLabel.text = string.Empty;
			levelText.text = string.Empty;
			currencyAwardLabel.text = string.Empty;
			return;
		}

        statusLabel.text = string.Empty;
        statusLabel.gameObject.SetActive(false);

        titleLabel.text = aRace.RaceEndMessage;

        scoreLabel.enabled = true;
		levelText.enabled = true;

		RaceResult gameResult = null;
        foreach (RaceResult result in aRace.Results)
        {
            if (result.Player.Id.Equals(aPlayerId))
            {
                gameResult = result;
                break;
            }
        }

        scoreLabel.text = gameResult.Player.Stats.Score + string.Empty;

        // The delta is appended only when positive. Score 1200 with delta 35 shows "1200 (+35)".
        if (gameResult.DeltaScore > 0)
        {
            scoreLabel.text = scoreLabel.text + " (+" + gameResult.DeltaScore + ")";
        }

		if (gameResult.AwardedHardCurrency > 0) {
			hardCurrencyIcon.enabled = true;
			currencyAwardLabel.text = "+ " + gameResult.AwardedHardCurrency;
		}

		// When both awards are positive, both icons are enabled, but the label ends up showing the
		// soft amount, which is written second.
		if (gameResult.AwardedSoftCurrency > 0) {
			softCurrencyIcon.enabled = true;
			currencyAwardLabel.text = "+ " + gameResult.AwardedSoftCurrency;
		}

		levelText.text = string.Empty + gameResult.Player.Stats.Level;
        // The progress value is cast to float to fill the scrollbar size.
        progressIndicator.size = (float)gameResult.Player.Stats.ReputationLevelUpProgress;

        if (gameResult.DeltaReputation > 0)
        {
            levelText.text = levelText.text + " (+" + gameResult.DeltaReputation + ")";
        }

        resultListPopulator.PopulateWithRace (aRace);

        if (!hasTrackedAwards)
        {
            hasTrackedAwards = true;
            EventHandler.SharedEventHandler().RaceCompleteAward(aRace.Racetype,gameResult.AwardedSoftCurrency, gameResult.AwardedHardCurrency);
        }

        // Only a finished challenge race shows the bragging screen, and only once. Every other
        // case fires the level-up view at once.
        if (!hasShownBraggingScreen && aRace.Racetype == RaceType.CHALLENGE_RACE_TYPE && aRace.ChallengeState == ChallengeState.FINISHED_CHALLENGE_STATE)
        {
            ShowBraggingScreen();
        }
        else
        {
            TriggerLevelUpView();
        }
    }

	/// <summary>
	/// Play again pops this scene in the same way the friends screen's back button does.
	/// </summary>
	public void PlayAgainButtonPressed() {
		bool aShouldPopToMainMenu = true;
		NavigationController.SharedController().PopScene(aShouldPopToMainMenu);
	}

    public void MainMenuButtonPressed() {
        NavigationController.SharedController().PopToMainMenu();
    }

    /// <summary>
    /// Each overload handles one exception type the client reports. All of them share the retry
    /// message except an invalid challenge state.
    /// </summary>
    public void ApiRequestException(TTransportException ex, string method) {
		HandleServerError (method, ex, "Cannot submit gameplay at the moment, will retry later");
	}

    public void ApiRequestException(InvalidChallengeStateServiceException ex, string method) {
		HandleServerError (method, ex, "Submitting to an invalid challenge");
	}

	public void ApiRequestException(InternalErrorException ex, string method) {
		HandleServerError (method, ex, "Cannot submit gameplay at the moment, will retry later");
	}

	public void ApiRequestException(BadRequestException ex, string method) {
		HandleServerError (method, ex, "Cannot submit gameplay at the moment, will retry later");

	}

    public void ApiRequestException(InvalidOperationException ex, string method)
    {
        HandleServerError(method, ex, "Cannot submit gameplay at the moment, will retry later");
    }

	private void HandleServerError (string aMethod, Exception ex, string aMessage) /* private */ {
		// Cancelling the pending Invoke keeps the delayed wait text from replacing the error
		// message.
		CancelInvoke ("UpdatePleaseWaitText");
		ShowError (aMessage);
		Debug.LogError (aMethod + " raised exception: " + ex.Message);
	}

    public void ApiRequestCallback(Race aResponseRace, string method) {
        // The race is stored before UpdateUI, whose TriggerLevelUpView reads the field. Player
        // data is refreshed after each success, and pending challenges and challenge history are
        // refreshed only when the challenge is finished.
        this.responseRace = aResponseRace;
        HideErrors();
        UpdateUI(responseRace);
        // update player info
        GameData.SharedData().UpdatePlayer();
        if (aResponseRace.ChallengeState == ChallengeState.FINISHED_CHALLENGE_STATE)
        {
            GameData.SharedData().UpdatePendingChallenges();
            GameData.SharedData().UpdateChallengeHistory();
        }
    }
}
