/*
 * Sets up the scene's race on load: Start reads the top entry of the NavigationController stack
 * and picks one handler, which in most cases adds a RaceController to this GameObject and gives it
 * a Race. Replay entries get a ReplayController with its HUD instead, a race entry without race
 * data becomes a local practice race, and tutorial races also spawn two message triggers at tagged
 * hot spots. Entries that are not races, or carry an unlisted race type, go to an editor-only test
 * setup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Garage;

public class TrackController : MonoBehaviour
{
	//Track State
	private ReplayController replayController;
	private ChallengeController challengeController;

	//Race Data
	private Race currentRace;

	// tutorial objects
	private GameObject[] tutorialHotSpots;

	void Start ()
	{
		// Replay is checked before the null race check, so a replay entry without race data still
		// goes to the replay setup rather than a practice race.
		if (!NavigationController.SharedController().TopEntry().isRace)
		{
			HandleEditorFallbackRace();
			return;
		}
		NavigationStackEntry navEntry = NavigationController.SharedController().TopEntry();
		currentRace = navEntry.raceData;
			
		if (navEntry.isReplayOnly)
		{
			HandleReplay();
			return;
		}

		if (currentRace == null)
		{
			HandlePracticeRace();
			return;
		}

		switch (currentRace.Racetype)
		{
			case RaceType.PRACTICE_RACE_TYPE:
				HandlePracticeRace();
				break;
			case RaceType.MATCHED_RACE_TYPE:
				HandleMatchedRace();
				break;
			case RaceType.CHALLENGE_RACE_TYPE:
				HandleChallengeRace();
				break;
			case RaceType.TUTORIAL_RACE_TYPE:
				HandleTutorialRace();
				break;
			default:
				HandleEditorFallbackRace();
				break;
		}
	}
		
	/// <summary>
	/// Null until a handler assigns it; it stays null for replays and, outside the editor, on the
	/// fallback path.
	/// </summary>
	public RaceController raceController { get; private set; }

	void HandleEditorFallbackRace()
	{
		Debug.Log("Handle editor fallback: IsEditor?" + Application.isEditor);

		// In a built player nothing is set up here, so the scene runs without a RaceController.
		if (Application.isEditor)
		{
			raceController = SetupRace();
			Debug.Log("Overriding racetype for testing purposes");
			raceController.testRaceOverride = true;
		}
	}

	private void HandlePracticeRace()
	{
		raceController = SetupRace();

		// The practice race uses a fixed track and race id, tagged with the local player's id.
		Track track = new Track();
		track.Id = "0";
		track.Name = "Junk Yard";
		track.ScenePath = "JunkYard";
		track.Version = "1.0";

		Race race = new Race();
		race.Id = "0";
		race.Racetype = RaceType.PRACTICE_RACE_TYPE;
		race.Track = track;
		race.PlayerId = GameData.SharedData().localPlayer.Id;
		raceController.currentRace = race;
	}

	private void HandleTutorialRace()
	{
		raceController = SetupRace();
		raceController.currentRace = NavigationController.SharedController().TopEntry().raceData;
		SetupTutorialObjects();
	}

	void SetupTutorialObjects()
	{
		// Needs at least two objects tagged TutorialHotSpot, since the triggers are placed at
		// indices 0 and 1 below.
		tutorialHotSpots = GameObject.FindGameObjectsWithTag("TutorialHotSpot");

		GameObject messageOne = Resources.Load<GameObject>("Prefabs/TutorialObjects/MessageOneCanvas");
		GameObject messageTwo = Resources.Load<GameObject>("Prefabs/TutorialObjects/MessageTwoCanvas");
		GameObject messageOneTrigger = Resources.Load<GameObject>("Prefabs/TutorialObjects/MessageOneTrigger");
		GameObject messageTwoTrigger = Resources.Load<GameObject>("Prefabs/TutorialObjects/MessageTwoTrigger");

		GameObject messageOneSpawn = Instantiate(messageOne, Vector3.zero, Quaternion.identity);
		GameObject messageTwoSpawn = Instantiate(messageTwo, Vector3.zero, Quaternion.identity);
		GameObject messageOneTriggerSpawn = Instantiate(messageOneTrigger, Vector3.zero, Quaternion.identity);
		GameObject messageTwoTriggerSpawn = Instantiate(messageTwoTrigger, Vector3.zero, Quaternion.identity);

		// The message canvases start hidden; each trigger is given its canvas as messageCanvas
		// below.
		messageOneSpawn.SetActive(false);
		messageTwoSpawn.SetActive(false);

		TimedMessageTrigger currentMessageOneTrigger = messageOneTriggerSpawn.GetComponent<TimedMessageTrigger>();
		MessageTrigger currentMessageTwoTrigger = messageTwoTriggerSpawn.GetComponent<MessageTrigger>();

		currentMessageOneTrigger.messageCanvas = messageOneSpawn.GetComponent<Canvas>();
		currentMessageTwoTrigger.messageCanvas = messageTwoSpawn.GetComponent<Canvas>();

		List<UnityEngine.UI.Button> messageOneButtons = new List<UnityEngine.UI.Button>();
		List<UnityEngine.UI.Button> messageTwoButtons = new List<UnityEngine.UI.Button>();

		// Children 2 and 3 of each message prefab are expected to carry Buttons, and both hide
		// that message when clicked.
		messageOneButtons.Add(messageOneSpawn.transform.GetChild(2).GetComponent<UnityEngine.UI.Button>());
		messageOneButtons.Add(messageOneSpawn.transform.GetChild(3).GetComponent<UnityEngine.UI.Button>());

		messageTwoButtons.Add(messageTwoSpawn.transform.GetChild(2).GetComponent<UnityEngine.UI.Button>());
		messageTwoButtons.Add(messageTwoSpawn.transform.GetChild(3).GetComponent<UnityEngine.UI.Button>());

		foreach(UnityEngine.UI.Button button in messageOneButtons)
			button.onClick.AddListener(() => { currentMessageOneTrigger.HideMessage(); });

		foreach (UnityEngine.UI.Button button in messageTwoButtons)
			button.onClick.AddListener(() => { currentMessageTwoTrigger.HideMessage(); });

		TutorialEventLogger messageOneLogger = messageOneTriggerSpawn.GetComponent<TutorialEventLogger>();
		TutorialEventLogger messageTwoLogger = messageTwoTriggerSpawn.GetComponent<TutorialEventLogger>();
		messageOneLogger.trackController = this;
		messageTwoLogger.trackController = this;

		messageOneSpawn.transform.position = Vector2.zero;
		messageTwoSpawn.transform.position = Vector2.zero;
		messageOneTriggerSpawn.transform.position = tutorialHotSpots[0].transform.position;
		messageTwoTriggerSpawn.transform.position = tutorialHotSpots[1].transform.position;
	}

	private void HandleReplay()
	{
		SetupReplay();
	}

	private void HandleMatchedRace()
	{
		raceController = SetupRace();
		raceController.currentRace = currentRace;
	}

	private void HandleChallengeRace()
	{
		// Challenge races are set up the same way as matched races.
		raceController = SetupRace();
		raceController.currentRace = currentRace;
	}
	
	private RaceController SetupRace()
	{
		return gameObject.AddComponent<RaceController>();
	}

	private void SetupReplay()
	{
		// The ReplayController and the ReplayViewController on the instantiated HUD are linked to
		// each other both ways.
		replayController = gameObject.AddComponent<ReplayController>();
		replayController.SetCurrentRace(currentRace);
		GameObject aReplayHUD = Instantiate(Resources.Load<GameObject>("Prefabs/ReplayHUD"));
		ReplayViewController aReplayViewController = aReplayHUD.GetComponent<ReplayViewController>();
		aReplayViewController.replayController = replayController;
		replayController.replayUI = aReplayViewController;
	}
}
