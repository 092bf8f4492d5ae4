/*
 * Runs the race screen: the opening and resume countdowns, the race clock, progress markers for
 * the player and rivals, the pause menu, and on-screen gas and brake buttons whose icons switch to
 * tilt while the player's vehicle is airborne. SetRaceController and SetPlayerVehicleObject must
 * be called before the first Update, which reads both without null checks. Button handlers write
 * into one shared InputState, which Update hands to the player's VehicleControl every frame.
 * Quitting a non-practice race goes through ApiClient, which reports back through
 * ApiRequestCallback or one of the ApiRequestException overloads.
 */
using UnityEngine;
using UnityEngine.UI; // UI elements
using System.Collections;
using System.Collections.Generic; // List
using System; // Exceptions
using Jalrivik.Belberen.Gameplay; // RaceType
using Thrift.Transport; // TTransportException
using Jalrivik.Api; // InternalErrorException
using Jalrivik.Belberen; // InvalidChallengeStateServiceException and GetUserRacesRequest
using Jalrivik.Belberen.Gameplay; // Race Races Replay ChallengeStatus
using System.Collections.Generic; // IList<T>;
using System.Linq; // Queryable

public class HUDLayer : MonoBehaviour {
    
    // serializeable 
    public Text raceTimeText;
    public Text countdownText;
    public GameObject playerMarker;
	public List<GameObject> opponentsMarkers;
    public GameObject positionMarkerPanel;
    public GameObject pauseGUI;
    public GameObject gasButtonIcon;
    public GameObject brakeButtonIcon;

    public Color defaultButtonColor;
    public Color depressedButtonColor;
    public Vector3 depressedButtonScale;

    public Sprite accelerateButtonIcon;
    public Sprite decellerateButtonIcon;
    public Sprite tiltCWButtonIcon;
    public Sprite tiltCCWButtonIcon;

    public Button quitRaceButton;
    public Button resumeRaceButton;

    /// <summary>
    /// Written by the button handlers and, in the editor, by the arrow keys; passed to the player's
    /// VehicleControl at the end of every Update.
    /// </summary>
    private InputState userInput;
    
	private RaceController raceController;
	private VehicleControl playerVehicleController;
	private List<GameObject> rivalVehicleBodies;
	private GameObject playerVehicleBody;
    
    private GameObject trackEndpointGO;
    private float trackDistance;

    private int countdownValue;
    /// <summary>
    /// Time.timeSinceLevelLoad at Start; the opening countdown counts from here.
    /// </summary>
    private float levelLoadTimestamp;
    /// <summary>
    /// Real time of the last resume; the resume countdown uses realtimeSinceStartup because
    /// timeScale does not affect it.
    /// </summary>
    private float levelResumeTimestamp;
    /// <summary>
    /// Together with isStarting: isPaused and isStarting runs the resume countdown, isStarting
    /// alone runs the opening countdown, and isPaused alone means the pause menu is open.
    /// </summary>
    private bool isPaused;
    private bool isStarting;

    private Image gasButtonIconImage;
    private Image brakeButtonIconImage;

    /// <summary>
    /// Remembers which icon set is showing, so sprites are swapped only when the airborne state
    /// changes; starts with the ground set.
    /// </summary>
    private bool isOnGroundHUDState = true;

	/// <summary>
	/// Besides storing the controller, hides the quit button for tutorial races.
	/// </summary>
	public void SetRaceController(RaceController aController)
	{
		raceController = aController;

        UpdatePauseGUIForRaceType(raceController.currentRace.Racetype);
	}

    private void UpdatePauseGUIForRaceType(RaceType aRaceType)
    {
        if (aRaceType == RaceType.TUTORIAL_RACE_TYPE) {
            quitRaceButton.gameObject.SetActive(false);
        }
    }

    public void SetPlayerVehicleObject(GameObject aVehicleGO)
	{
		playerVehicleController = aVehicleGO.GetComponent<VehicleControl>();
		playerVehicleBody = aVehicleGO.transform.GetChild(0).gameObject;
	}

	/// <summary>
	/// Rival i uses opponentsMarkers[i], so the marker list needs at least as many entries as
	/// vehicles; a null list leaves every rival marker hidden, as Awake left them.
	/// </summary>
	public void SetOpponentVehicleObjects(List<GameObject> vehicleBodies)
	{
        if(vehicleBodies == null) {
            return;
        } 

        int index = 0;
        foreach(GameObject vehicleBody in vehicleBodies) {
            // Child 0 is taken as the moving body, the same as for the player in
            // SetPlayerVehicleObject.
            rivalVehicleBodies.Add(vehicleBody.transform.GetChild(0).gameObject);
            opponentsMarkers[index].gameObject.SetActive(true);
            index++;
        }
	}

    private void SetPauseGUIButtonsInteractcable(bool isInteractable)
    {
        quitRaceButton.interactable = isInteractable;
        resumeRaceButton.interactable = isInteractable;
    }

	/// <summary>
	/// The pause buttons are disabled first so the quit cannot be sent twice; only the
	/// ApiRequestException handlers turn them back on. Practice races quit locally, others through
	/// the server.
	/// </summary>
	public void QuitButtonTapped()
	{
        SetPauseGUIButtonsInteractcable(false);

        RaceType currentRace = raceController.currentRace.Racetype;
        EventHandler.SharedEventHandler().UserQuitRace(currentRace);

        if (currentRace == RaceType.PRACTICE_RACE_TYPE)
        {
            raceController.HandleQuitPractice();
        } else {
            QuitRaceApiCall();
        }
	}

    private void QuitRaceApiCall()
    {
        // The race id comes from the top navigation entry, not from raceController.
        string raceId = NavigationController.SharedController().TopEntry().raceData.Id;
        string playerId = GameData.SharedData().localPlayer.Id;

        // Passing this makes ApiRequestCallback or an ApiRequestException overload receive the
        // result.
        ApiClient.SharedClient(null).quitRace(playerId, raceId, this);
    }

    /// <summary>
    /// Returning to the app always starts a resume countdown, even if the pause was ignored because
    /// a countdown was running.
    /// </summary>
    void OnApplicationPause(bool isPaused)
    {
        if (isPaused)
        {
            PauseButtonTapped();
        } else
        {
            ResumeButtonTapped();
        }
    }

	public void PauseButtonTapped()
	{   
        // Pausing is ignored during either countdown.
        if (isStarting)
        {
            return;
        }

        Jalrivik.Belberen.Gameplay.RaceType currentRace = raceController.currentRace.Racetype;
        EventHandler.SharedEventHandler().UserPausedRace(currentRace);

        SetPauseGUIButtonsInteractcable(true);

        this.isPaused = true;
        this.isStarting = false;
        raceController.Pause();
        pauseGUI.SetActive(true);
	}

	/// <summary>
	/// Leaves isPaused true and sets isStarting, so Update runs the real-time resume countdown; the
	/// race itself resumes only when CountdownTick reaches zero.
	/// </summary>
	public void ResumeButtonTapped()
	{
        SetPauseGUIButtonsInteractcable(false);

        Jalrivik.Belberen.Gameplay.RaceType currentRace = raceController.currentRace.Racetype;
        EventHandler.SharedEventHandler().UserResumedRace(currentRace);

        levelResumeTimestamp = Time.realtimeSinceStartup;

        // setting this to true after the level loaded will start the CountDownTick at the next update-frame
        isStarting = true; 
        isPaused = true;
        pauseGUI.SetActive(false);
	}

    /// <summary>
    /// Called each frame of a countdown with countdownValue already set. It shows 3, 2, 1 with race
    /// time and controls off; at zero or below it resumes the race, shows the GO text and clears
    /// both flags so Update stops calling it.
    /// </summary>
    private void CountdownTick()
    {
        if (countdownValue <= 0) 
        {

			raceController.Resume();
			raceController.countRaceTimeEnabled = true;
            raceController.controlsEnabled = true;

            SetCountDownLabelText("GO BELBEREN!");
            // Schedules HideCounter by name one second later.
            Invoke("HideCounter", 1);

            isStarting = false;
            isPaused = false; // reset variable to allow pausing 

        } else {

			raceController.countRaceTimeEnabled = false;
			raceController.controlsEnabled = false;

            SetCountDownLabelText(countdownValue + "");
        }

    }
    
	private void OverrideCountdown()
	{
		raceController.Resume();
        raceController.countRaceTimeEnabled = true;
        raceController.controlsEnabled = true;

        SetCountDownLabelText("GO BELBEREN!");
        HideCounter();

        isStarting = false;
        isPaused = false; // reset variable to allow pausing
	}

	/// <summary>
	/// Null or empty text hides the label rather than showing it blank; HideCounter relies on this.
	/// </summary>
	public void SetCountDownLabelText(string text)
	{
		if (text == null || text.Length == 0) {
            countdownText.gameObject.SetActive(false);
            return;
		}
			
        countdownText.text = text;
        countdownText.gameObject.SetActive(true);
	}

    /// <summary>
    /// Needs objects tagged Finish and SpawnPoint in the scene. Rival markers start hidden, and
    /// SetOpponentVehicleObjects shows one per rival.
    /// </summary>
    void Awake()
	{
		rivalVehicleBodies = new List<GameObject>();
		trackEndpointGO = GameObject.FindGameObjectWithTag("Finish");
		
        GameObject startPointGO = GameObject.FindGameObjectWithTag("SpawnPoint");
        trackDistance = CalculateTrackDistance(startPointGO, trackEndpointGO);

        foreach (GameObject opponentsMarker in opponentsMarkers) {
            opponentsMarker.gameObject.SetActive(false);
        }
	}

    /// <summary>
    /// Setting isStarting with isPaused false makes the first Update start the opening countdown.
    /// </summary>
    void Start()
    {
        userInput = new InputState();

        levelLoadTimestamp = Time.timeSinceLevelLoad;

        // setting this to true after the level loaded will start the CountDownTick at the next update-frame
        isStarting = true; 
        isPaused = false;

        brakeButtonIconImage = brakeButtonIcon.GetComponent<Image>();
        gasButtonIconImage = gasButtonIcon.GetComponent<Image>();

        gasButtonIconImage.color = defaultButtonColor;
        brakeButtonIconImage.color = defaultButtonColor;
    }

    void Update()
    {
        if (isPaused) {
            if (isStarting) {
                // Example: 1.4 s after resuming gives 3 - 1 = 2; from 3 s on the value is 0 or
                // less and the countdown ends.
                countdownValue = 3 - Mathf.FloorToInt(Time.realtimeSinceStartup - levelResumeTimestamp);
                CountdownTick();
            }
        }
        else if (isStarting) {
            // Same count as above, measured in level time from Start.
            countdownValue = 3 - Mathf.FloorToInt(Time.timeSinceLevelLoad - levelLoadTimestamp);
			CountdownTick();
        }

        // switching ui tilt/drive icons with player flight state
        if (playerVehicleController.vehiclePhysicsHandler._isMidAir == isOnGroundHUDState) {
            isOnGroundHUDState = !playerVehicleController.vehiclePhysicsHandler._isMidAir;
            if (isOnGroundHUDState) {
                gasButtonIconImage.sprite = accelerateButtonIcon;
                brakeButtonIconImage.sprite = decellerateButtonIcon;
            } else {
                // In the air the gas button shows the counterclockwise tilt icon and brake shows
                // the clockwise one; the buttons still set only gasDown and brakeDown.
                gasButtonIconImage.sprite = tiltCCWButtonIcon;
                brakeButtonIconImage.sprite = tiltCWButtonIcon;
            }
        }

        // handle physical input for unity editor
		if (Application.isEditor)
		{
            // Runs every editor frame and overwrites gasDown and brakeDown, so in the editor the
            // arrow keys override the on-screen buttons.
            UpdateKeyboardControlsForEditor();
		}

        UpdateTimeTicker();
		UpdateVehiclesTicker();

        // Input is forwarded every frame, including during countdowns and while paused.
        playerVehicleController.UpdateUserInput(userInput);
    }

    /// <summary>
    /// Skipped while countRaceTimeEnabled is off, so the clock freezes during countdowns.
    /// </summary>
    void UpdateTimeTicker()
    {
        if (raceController.countRaceTimeEnabled) {
            raceTimeText.text = timeStringForTime(raceController.GetGameTime());
        }  
    }

	/// <summary>
	/// Uses x only. Example: spawn at x 20 and finish at x 120 gives 100.
	/// </summary>
	float CalculateTrackDistance(GameObject startPoint, GameObject endPoint)
	{
		float endPointDist = endPoint.transform.position.x - startPoint.transform.position.x;
		
		return endPointDist;
	}
	
    /// <summary>
    /// Maps progress along x to 0..1. Example: with the finish at x 120 and a track of 100, a body
    /// at x 80 is 40 from the end, giving 1 - 0.4 = 0.6. Setting both anchors to that x pins the
    /// marker at that fraction of its parent's width. rivalIndex is ignored for the player.
    /// </summary>
    void UpdateVehicleTickerPosition(GameObject aVehicleBody, int rivalIndex, bool isPlayer)
	{
		float vehiclePosX = trackEndpointGO.transform.position.x - aVehicleBody.transform.position.x;
        vehiclePosX = 1f - vehiclePosX / trackDistance;
		vehiclePosX = Mathf.Clamp01(vehiclePosX);
        
        RectTransform rectTransform;

		if (isPlayer) 
        {
	        rectTransform = playerMarker.GetComponent<RectTransform>();
	    }
        else 
        {
            rectTransform = opponentsMarkers[rivalIndex].GetComponent<RectTransform>();
        }

        rectTransform.anchorMin = new Vector2(vehiclePosX, rectTransform.anchorMin.y);
        rectTransform.anchorMax = new Vector2(vehiclePosX, rectTransform.anchorMax.y);
	}
	
	void UpdateVehiclesTicker()
	{
		// update player ticker
		UpdateVehicleTickerPosition(playerVehicleBody, 0, true);
		
		// update rivals ticker
		foreach (GameObject rivalVehicleBody in rivalVehicleBodies)
		{
			// IndexOf returns the list position, which matches the marker index given in
			// SetOpponentVehicleObjects.
			UpdateVehicleTickerPosition(rivalVehicleBody, rivalVehicleBodies.IndexOf(rivalVehicleBody), false);
		}
    }
	
    /// <summary>
    /// Hides the label at once and returns null; nothing is yielded.
    /// </summary>
    IEnumerator HideCounter()
    {
        SetCountDownLabelText(null);
        return null;
    }

    void UpdateKeyboardControlsForEditor()
    {
        userInput.gasDown = Input.GetKey(KeyCode.UpArrow);
        userInput.brakeDown = Input.GetKey(KeyCode.DownArrow);
        userInput.tiltLeftdown = Input.GetKey(KeyCode.LeftArrow);
        userInput.tiltRightdown = Input.GetKey(KeyCode.RightArrow);
    }

    /// <summary>
    /// Down sets the input flag and shows the pressed colour and scale; GasUp restores the default
    /// colour and scale 1. The brake pair works the same way.
    /// </summary>
    public void GasDown()
    {
        userInput.gasDown = true;

        gasButtonIconImage.color = depressedButtonColor;
        gasButtonIcon.transform.localScale = depressedButtonScale;	
    }

    public void GasUp()
    {
        userInput.gasDown = false;

        gasButtonIconImage.color = defaultButtonColor;
        gasButtonIcon.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    public void BrakeDown()
    {
        userInput.brakeDown = true;

        brakeButtonIconImage.color = depressedButtonColor;
        brakeButtonIcon.transform.localScale = depressedButtonScale;
    }

    public void BrakeUp()
    {
        userInput.brakeDown = false;

        brakeButtonIconImage.color = defaultButtonColor;
        brakeButtonIcon.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    /// <summary>
    /// Example: 83.456 s gives 1 minute, 23 seconds and 45 hundredths, shown as 01:23:45.
    /// </summary>
    string timeStringForTime(double totalSeconds)
    {
        int minutes = (int)(totalSeconds / 60);
        int seconds = (int)(totalSeconds - minutes * 60);
        int milliseconds = (int)((totalSeconds - minutes* 60 - seconds) * 100);

        string tickerString = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, milliseconds);
        
		return tickerString;
    }
    
    /// <summary>
    /// On a successful quit, sets the local player's race time and replay length to
    /// RaceController.raceEndQuitTime, stores the race in navigation and ends the race. A null race
    /// does nothing and leaves the pause buttons disabled.
    /// </summary>
    public void ApiRequestCallback(Race aRace, string method)
    {
        if (aRace != null)
        {
            foreach (RaceResult result in aRace.Results)
            {
                if (result.Player.Id == GameData.SharedData().localPlayer.Id)
                {
                    result.Replay.Length = RaceController.raceEndQuitTime;
                    result.RaceTime = RaceController.raceEndQuitTime;
                }
            }
            NavigationController.SharedController().UpdateCurrentRace(aRace);
            raceController.HandleQuitRaceEnd();
        }
    }
    
    /// <summary>
    /// Each overload turns the pause buttons back on so the player can quit again or resume.
    /// </summary>
    public void ApiRequestException(InvalidChallengeStateServiceException ex, string method)
    {
        SetPauseGUIButtonsInteractcable(true);
        Debug.LogError("You have quit with an exception");
    }
    
    public void ApiRequestException(InternalErrorException ex, string method)
    {
        SetPauseGUIButtonsInteractcable(true);
        Debug.LogError("You have quit with an exception");
    }
    
    public void ApiRequestException(BadRequestException ex, string method)
    {
        SetPauseGUIButtonsInteractcable(true);
        Debug.LogError("You have quit with an exception");
    }
}
