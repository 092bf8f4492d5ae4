/*
 * Plays a finished race back as ghosts. SetCurrentRace spawns a ghost vehicle and hero for each
 * race result and pairs each with a Playback. The local player's entry is kept apart, and the rest
 * fill two parallel lists of playbacks and vehicles. Each frame, Update advances every playback to
 * the scene's elapsed time, shows the longest replay's time in the UI, and leaves the scene once
 * all playbacks have finished. SetCurrentRace must run before Start, because Start points the
 * camera at the player's vehicle.
 */
using UnityEngine;
using System.Collections.Generic;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Outfit;
using Jalrivik.Belberen.Garage;

public class ReplayController : MonoBehaviour 
{
	public ReplayViewController replayUI;
	
	private Race currentRace;
	private Player currentPlayer;
	
	private GameObject playerVehicle;
	private GameObject playerHero;
	private List<GameObject> opponentVehicles;
	
	private FollowScript cameraControl;
	
	private int followingIndex;
	
	private CameraFollowScript cameraController;

	private Playback playerPlayback;
	private List<Playback> opponentPlaybacks;

	/** 
	 * only called when showing a replay. Otherwise everything is done through the races, which then has
	 * everything.
	 */
	 public void SetCurrentRace(Race aRace)
	 {
		if (aRace == null)
		{
			return;
		}
		
		// The results are expected to include the local player's entry, matched by Id; that entry
		// alone becomes playerResult.
		string playerId = GameData.SharedData().localPlayer.Id;
		RaceResult playerResult = null;
		
		this.opponentPlaybacks = new List<Playback>();
		this.opponentVehicles = new List<GameObject>();
		int opponentIndex = 0;
		// init other racers.
		foreach (RaceResult raceResult in aRace.Results)
		{
			if (raceResult.Player.Id.Equals(playerId))
			{
				playerResult = raceResult;
			}
			else
			{
				Playback opponentPlayback = new Playback();
				opponentPlayback.SetReplay(raceResult.Replay);
        
				this.opponentPlaybacks.Add(opponentPlayback);
				Replay replay = raceResult.Replay;
				Player player = raceResult.Player;
				// Opponents get ghost indices 0, 20, 40 and so on in result order, while the
				// player's ghost is set up with 0 and isPlayer true.
				GameObject opponentVehicle = SetupGhostVehicle (replay, player, opponentPlayback, false, (20 * opponentIndex));
                opponentVehicles.Add (opponentVehicle);
				
				opponentIndex++;
			}
		}
		
		this.currentRace = aRace;
		playerPlayback = new Playback();
		playerPlayback.SetReplay(playerResult.Replay);
		playerVehicle = SetupGhostVehicle(playerResult.Replay, playerResult.Player, playerPlayback, true, 0);
		
	 }
	
	
	
	void Start ()
	{
		
		Camera camera = Camera.main;
		camera.gameObject.AddComponent<AudioListener>();
		cameraController = camera.gameObject.AddComponent<CameraFollowScript>();
		followingIndex = 0;
		SetupCameraWithTarget(playerVehicle);
		
		DisableAllToggleScriptsForReplay();
	}

	void DisableAllToggleScriptsForReplay ()
    {
        List<ObjectToggleScript> toggles = new List<ObjectToggleScript>();
        toggles.AddRange(Object.FindObjectsOfType<ObjectToggleScript>());
 
        foreach (ObjectToggleScript aToggle in toggles) 
        {
            aToggle.OverrideForReplay(false);
        }
    }
	
	/// <summary>
	/// Follows the vehicle's child named CarBody; FindChild gives null when there is no such child.
	/// </summary>
	void SetupCameraWithTarget(GameObject followTarget)
	{
		cameraController.target = followTarget.transform.FindChild("CarBody");
	}
	
	void Update ()
	{
		bool isReplayOver = true;
		
		// Opponents are checked only once the player's playback is over, so the replay keeps
		// running as long as the player's playback lasts.
		if (!playerPlayback.IsReplayOver()) 
		{
			isReplayOver = false;
		}
		else
		{
			foreach(Playback opponentPlayback in opponentPlaybacks)
			{
				if (!opponentPlayback.IsReplayOver()) 
				{
					isReplayOver = false;
				}
			}
		}
		
		
		if (isReplayOver)
		{
			PopScene();
		}
		else
		{
			// timeSinceLevelLoad is scaled time, so a Time.timeScale set from the replay slider
			// speeds up, slows or pauses playback.
			float timeElapsedSinceStart = Time.timeSinceLevelLoad;
			playerPlayback.PlaybackFrame(timeElapsedSinceStart); // replay now works regardless of time start/end
			foreach(Playback opponentPlayback in opponentPlaybacks)
			{
				opponentPlayback.PlaybackFrame(timeElapsedSinceStart); // replay now works regardless of time start/end
			}
		}
		
		
		// The clock shows the current frame time of the longest replay. On a tie the earlier one,
		// with the player first, wins, because only a strictly longer length replaces it. This
		// also runs in the frame where PopScene was called.
		Playback longestReplay = playerPlayback;
		foreach(Playback opponentPlayback in opponentPlaybacks)
		{
			if (opponentPlayback.GetReplayLength() > longestReplay.GetReplayLength())
			{
				longestReplay = opponentPlayback;
			}
		}
		replayUI.SetTime(longestReplay.CurrentFrameTime());
		
	}

	public void SwitchCameraFocus() {
		// Cycles through the player and then each opponent: with two opponents the index goes 0,
		// 1, 2, 0. An index k above 0 maps to opponentVehicles[k - 1], which lines up with
		// opponentPlaybacks because both lists were filled in the same loop.
		followingIndex = (followingIndex + 1) % (opponentPlaybacks.Count + 1);
		if (followingIndex == 0) 
		{
			SetupCameraWithTarget(playerVehicle);
		} else {
			int opponentIndex = followingIndex - 1;
			SetupCameraWithTarget(opponentVehicles[opponentIndex]);
		}
	}
	
	void PopScene() 
	{
		Debug.Log("Replay Over, Back to play menu");
		// Disabling the component stops further Update calls. The time scale is reset because the
		// replay slider may have changed it.
		enabled = false;
		Time.timeScale = 1.0f;
		NavigationController.SharedController().PopScene(true);
	}
	
	void AddUserTagWithUser(GameObject ghostPrefab, Player aPlayer) 
	{
		// Parents a RivalTag from Resources to the ghost, aims both its FollowScript and its
		// RivalTagController at the ghost's CarBody child, then shows the player's user name.
		GameObject racerTag = GameObject.Instantiate(Resources.Load<GameObject>("GUI/RivalTag"));
		racerTag.transform.parent = ghostPrefab.transform;
		racerTag.transform.localScale = Vector3.one;

		Transform rivalTransform = ghostPrefab.transform.FindChild("CarBody");
		racerTag.GetComponent<FollowScript>().target = rivalTransform;
		RivalTagController rivalTagController = racerTag.GetComponent<RivalTagController>();
    rivalTagController.rivalTransform = rivalTransform;
		rivalTagController.SetUsername(aPlayer.Profile.UserName);
	
	}
	
	
	GameObject SetupGhostVehicle(Replay aReplay, Player aPlayer, Playback aPlayback, bool isPlayer, int ghostIndex)
	{
		// create vehicle
		SpawnHandler vehicleBuilder = ScriptableObject.CreateInstance<SpawnHandler>();
		// fix to allow for replay of premade cars.
		vehicleBuilder.vehicleDataObject = aReplay.Vehicle;
		vehicleBuilder.outfitDataObject = aReplay.Outfit;
		
		GameObject ghostVehicleGameObject = vehicleBuilder.SpawnVehicleAtLastSpawnPoint(aReplay.Vehicle, aReplay.Outfit, aPlayer.Stats);

		VehiclePhysics ghostVehicle = ghostVehicleGameObject.GetComponent<VehiclePhysics>();
		ghostVehicle.ConvertToGhost(!isPlayer, ghostIndex, "RivalCar");
    ghostVehicle = null;
    
		
		//setup hero
		GameObject ghostHeroGameObject = vehicleBuilder.heroGameObject;

		HeroPhysics ghostHero = ghostHeroGameObject.GetComponent<HeroPhysics>();
		// HeroPhysics.ConvertToGhost moves the hero's sprites to the RivalCar sorting layer only
		// when given true, which here means opponents only.
		ghostHero.ConvertToGhost(!isPlayer);
    ghostHero = null;
    
    
		aPlayback.targetHeroNode = ghostHeroGameObject.GetComponent<HeroRecordNode>();
		aPlayback.targetVehicleNode = ghostVehicleGameObject.GetComponent<VehicleRecordNode>();
		
		// The spawn helper is discarded only after its hero has been read and both record nodes
		// are wired to the playback.
		Destroy(vehicleBuilder);
		
		return ghostVehicleGameObject;
	}
	
	
}
