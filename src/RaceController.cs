/*
 * Runs one race scene from start to finish. Start unfreezes time and pauses the notification and
 * local request handlers. It then builds the scene for the current race type: the player's vehicle
 * from a SpawnHandler, one ghost vehicle with a Playback for each opponent replay, and the HUD,
 * followed by a Recorder on the player's vehicle and hero. Each Update advances two clocks, plays
 * every ghost along the full clock, records the player, holds the car until controls are enabled,
 * and respawns it at checkpoints. Once the car has reached the end and its speed drops below zero,
 * RaceEnded resumes the handlers, stores the new replay for the race type and moves to the next
 * scene.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using Thrift;
using Thrift.Transport;
using Thrift.Protocol;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Garage;
using Jalrivik.Belberen.Outfit;
using Jalrivik.Belberen.Common;
using UnityEngine.SceneManagement;
using AOT;
 
/// <summary>
/// currentRace has to be set before Start runs, because Start switches on its Racetype and every
/// race-end handler reads it again; the one exception is the editor-only test override.
/// </summary>
public class RaceController : MonoBehaviour {
	 
	/// <summary>
	/// Honoured only inside the editor; it replaces currentRace with an UNKNOWN_RACE_TYPE race that
	/// has no ghosts and no recorder.
	/// </summary>
	public bool testRaceOverride;
 
	public Race currentRace;
 
	/// <summary>
	/// Paused in Start and resumed by RaceEnded, HandleQuitRaceEnd and HandleQuitPractice, so any
	/// exit from the race must pass through one of those three.
	/// </summary>
	private TTNotificationHandler notificationHandler;
	private LocalRequestQueueHandler localRequestHandler;
 
	/// <summary>
	/// Both replay paths are set only by SetupLocalStorage, so they stay null outside practice
	/// races.
	/// </summary>
	private string previousReplayPath;
	private string bestReplayPath;
 
	private GameData gameData;
	private SpawnHandler playerSpawner;
 
	private Outfit ghostOutfit;
	/// <summary>
	/// Handed to the HUD as the opponent list, and handed over again after every respawn.
	/// </summary>
	private List<GameObject> ghostVehiclesGO;
 
	private GameObject vehicleGO;
	/// <summary>
	/// The hero spawned together with the player's vehicle; the recorder reads its HeroRecordNode,
	/// so it is replaced on each respawn.
	/// </summary>
	private GameObject heroGO;
 
	/// <summary>
	/// Holds the hero of the most recently spawned ghost; each setup loop reads it straight after
	/// SetupGhostVehicle, before the next ghost overwrites it.
	/// </summary>
	private GameObject ghostHeroGO;
	 
	private VehicleControl vehicleController;
	private VehiclePhysics vehiclePhysics;
	 
	//flag to check if the race time should be counted 
	public bool countRaceTimeEnabled;
	/// <summary>
	/// While this is false and the end is not reached, Update brakes the car and disables its
	/// control on every frame.
	/// </summary>
	public bool controlsEnabled;
	
	private HUDLayer hudLayer;
	/// <summary>
	/// Makes sure RaceEnded runs only once, even though the end condition stays true on later
	/// frames.
	/// </summary>
	private bool endFlag;
	/// <summary>
	/// Seconds since the scene started, including the time before and after the race; ghost
	/// playback and recording both use it as their timeline.
	/// </summary>
	private float replayFullLength;
	/// <summary>
	/// Grows only while countRaceTimeEnabled is set; for example, a 3 s wait before the start and a
	/// 40 s race leave this at 40 while the full length passes 43. It becomes the replay length and
	/// the reported race time.
	/// </summary>
	private float replayRaceLength;
	 
	private Recorder recorder;
	private List<Playback> opponentPlaybacks;
	private ChallengeController challengeController;
	/// <summary>
	/// Counts the respawns of this race and is sent with every respawn event.
	/// </summary>
	private int respawnCount;
	private bool isDisplayingTiltTutorial;
 
	public static long raceEndQuitTime = 999999;
	/// <summary>
	/// Time.timeScale is global and survives scene loads, so a race entered after a pause would
	/// otherwise start frozen.
	/// </summary>
	private void Start () {
 
		if(Time.timeScale != 1)
		{
			Time.timeScale = 1;
		}
 
		GameObject notificationGobj = GameObject.Find("NotificationHandler");
		if(notificationGobj != null)
		{
			notificationHandler = notificationGobj.GetComponent<TTNotificationHandler>();
			notificationHandler.Pause();
		}
 
		GameObject localHandlerGobj = GameObject.Find("LocalRequestQueueHandler");
		if(localHandlerGobj != null)
		{
			localRequestHandler = localHandlerGobj.GetComponent<LocalRequestQueueHandler>();
			localRequestHandler.Pause();
		}
 
		// A 60 fps target; all clocks here are still summed from Time.deltaTime, so they do not
		// rely on the frame rate.
		Application.targetFrameRate = 60;
		gameData = GameData.SharedData();
 
		Debug.Log ("Checking override");
		if(testRaceOverride && Application.isEditor)
		{
			Debug.Log ("Valid override");
			currentRace = new Race();
			currentRace.Racetype = RaceType.UNKNOWN_RACE_TYPE;
			SetupTestRace();
			return;
		}
		// The list is created only after the test override returns, so the test race passes a null
		// opponent list to the HUD.
		ghostVehiclesGO = new List<GameObject>();
		switch(currentRace.Racetype) {
		case RaceType.CHALLENGE_RACE_TYPE:
			this.SetupChallengeRace ();
			break;
		case RaceType.MATCHED_RACE_TYPE:
			this.SetupMatchedRace ();
			break;
		case RaceType.PRACTICE_RACE_TYPE:
			// Must come before SetupPracticeRace, which reads previousReplayPath to find the ghost
			// file.
			this.SetupLocalStorage ();
			this.SetupPracticeRace ();
			break;
		case RaceType.TUTORIAL_RACE_TYPE:
			this.SetupTutorialRace ();
			break;
		default:
			Debug.Log ("Unknown race type, falling back to matched race");
			this.SetupMatchedRace ();
			break;
		}
 
		// Every setup path sets vehicleGO and heroGO through SetupVehicleSpawner, and the recorder
		// is built from those two; the test race returns earlier, so it has no recorder.
		recorder = this.CreateRecorder ();
	}
 
	/// <summary>
	/// Adds a ghost for each result that belongs to another player and has a replay. The index i
	/// counts only the ghosts actually spawned: results [local, A, B without replay, C] give A
	/// index 0 and C index 1.
	/// </summary>
	private void SetupChallengeRace() {
		string localPlayerId = GameData.SharedData().localPlayer.Id;
 
		opponentPlaybacks = new List<Playback>();
 
		vehicleGO = this.SetupVehicleSpawner(gameData.localPlayer);
		this.SetupVehicleChildObjects(vehicleGO);
 
		int i = 0;
		if(currentRace.Results != null) {
			foreach (RaceResult result in currentRace.Results) {
				if (!result.Player.Id.Equals(localPlayerId) && result.Replay != null) {
 
					GameObject opponentGO = this.SetupGhostVehicle(result.Replay.Vehicle, result.Replay.Outfit, i, result.Player);
					this.SetupGhostHero(ghostHeroGO);
					Playback opponentPlayback = CreatePlaybackWithParams(
						opponentGO.GetComponent<VehicleRecordNode>(),
						ghostHeroGO.GetComponent<HeroRecordNode>()
						);
 
					opponentPlayback.SetReplay(result.Replay);
					opponentPlaybacks.Add(opponentPlayback);
 
					ghostVehiclesGO.Add(opponentGO);
 
					++i;
				}
			}
		}
		hudLayer = this.SetupHudWithData (this);
	}
 
	/// <summary>
	/// Unlike the challenge setup, this reads Results and each opponent's Replay without null
	/// checks, so every non-local result is expected to carry a replay.
	/// </summary>
	private void SetupMatchedRace() {
		string localPlayerId = GameData.SharedData().localPlayer.Id;
		opponentPlaybacks = new List<Playback>();
 
		vehicleGO = this.SetupVehicleSpawner(gameData.localPlayer);
		this.SetupVehicleChildObjects(vehicleGO);
  
		int i=0;
		foreach (RaceResult result in currentRace.Results) {
			if (result.Player.Id.Equals(localPlayerId)) {
				continue;
			}
			GameObject opponentGO = this.SetupGhostVehicle(result.Replay.Vehicle, result.Replay.Outfit, i, result.Player);
			this.SetupGhostHero(ghostHeroGO);
 
			Playback opponentPlayback = CreatePlaybackWithParams(
				opponentGO.GetComponent<VehicleRecordNode>(),
				ghostHeroGO.GetComponent<HeroRecordNode>()
				);
 
			opponentPlayback.SetReplay(result.Replay);
			opponentPlaybacks.Add(opponentPlayback);
 
			ghostVehiclesGO.Add(opponentGO);
 
			++i;
		}
		 
		hudLayer = this.SetupHudWithData(this);
	}
 
	/// <summary>
	/// Creates the folder on first use; both practice files live in it, one for the last run and
	/// one for the fastest run.
	/// </summary>
	private void SetupLocalStorage() {
		string folder = ""+Application.persistentDataPath +"/localReplays" ;
		if (!Directory.Exists (folder)) {
			Directory.CreateDirectory (folder);
		}
 
		previousReplayPath = folder +"/previousPractice.bin";
		bestReplayPath = folder +"/bestPractice.bin";
	}
 
	/// <summary>
	/// A ghost appears only when a previous practice file exists, so the very first practice run is
	/// raced alone.
	/// </summary>
	private void SetupPracticeRace() {
		EventHandler.SharedEventHandler ().PracticeRaceStart (); 
		opponentPlaybacks = new List<Playback>();
		vehicleGO = this.SetupVehicleSpawner(gameData.localPlayer);
		this.SetupVehicleChildObjects(vehicleGO);
 
		if (File.Exists (previousReplayPath)) {
			Replay previousReplay = this.LoadreplayWithPath (this.previousReplayPath);
			// The ghost gets its own player with the previous run's vehicle and outfit and the
			// local player's stats, so localPlayer and later respawns keep the player's own
			// vehicle and outfit.
			Player player = new Player();
			player.Stats = gameData.localPlayer.Stats;
			player.Vehicle = previousReplay.Vehicle;
			player.Outfit = previousReplay.Outfit;
			GameObject opponentGO = this.SetupGhostVehicle (previousReplay.Vehicle, previousReplay.Outfit, 0, player);
			SetupGhostHero (ghostHeroGO);
			Playback opponentPlaybck = CreatePlaybackWithParams(
				opponentGO.GetComponent<VehicleRecordNode>(),
				ghostHeroGO.GetComponent<HeroRecordNode>()
			);
                        opponentPlaybck.SetReplay(previousReplay);
			opponentPlaybacks.Add(opponentPlaybck);
			ghostVehiclesGO.Add(opponentGO);
		}
 
		this.hudLayer = this.SetupHudWithData(this);
	}
 
	/// <summary>
	/// Replaces the shared localPlayer with a temporary tutorial player, so later respawns also
	/// spawn the tutorial vehicle. The loop loads three bundled replays, and i (1 to 3) picks each
	/// ghost's colours and gives it index 1 to 3.
	/// </summary>
	private void SetupTutorialRace() {
		EventHandler.SharedEventHandler().TutorialRaceStart(); 
		Player player = GameData.TempPlayer();
		player.Vehicle = GameData.TutorialVehicle();
		player.Outfit = GameData.TutorialOutfit();
		GameData.SharedData().localPlayer = player;
 
		vehicleGO = this.SetupVehicleSpawner(player);
		this.SetupVehicleChildObjects(vehicleGO);
			 
		opponentPlaybacks = new List<Playback>();
		for(int i = 1; i <= 3; ++i) {
			Replay tutorialReplay = GameData.LoadReplay("TutorialObjects/Replays/tutorialReplay"+i+"");
			Player aPlayer = GameData.TempPlayer();
			aPlayer.Vehicle = tutorialReplay.Vehicle;
			aPlayer.Outfit = GameData.TutorialOutfit();
 
			aPlayer.Vehicle.Customization = this.CustomizationForTutorialVehicle(aPlayer.Vehicle.Customization, i);
			aPlayer.Outfit = this.CustomizationForTutorialWardrobe(aPlayer.Outfit, i);
 
			GameObject opponentGO = this.SetupGhostVehicle(aPlayer.Vehicle, aPlayer.Outfit, i, aPlayer);
			this.SetupGhostHero(ghostHeroGO);
 
			Playback opponentPlayback = CreatePlaybackWithParams(
				opponentGO.GetComponent<VehicleRecordNode>(),
				ghostHeroGO.GetComponent<HeroRecordNode>()
			);
 
			opponentPlayback.SetReplay(tutorialReplay);
			opponentPlaybacks.Add(opponentPlayback);
 
			ghostVehiclesGO.Add(opponentGO);
		}
		this.hudLayer = this.SetupHudWithData(this);
	}
 
	/// <summary>
	/// Changes the given customization in place and returns the same object; any index other than 1
	/// to 3 leaves it unchanged. Index 2 only changes the paint, while 1 and 3 also set a theme
	/// sprite.
	/// </summary>
	private VehicleCustomization CustomizationForTutorialVehicle(VehicleCustomization aCustomization, int anIndex) {
		switch (anIndex) {
		case 1:
			aCustomization.PaintJob.PaintColor.R = (0.8f);
			aCustomization.PaintJob.PaintColor.G = (0.5f);
			aCustomization.PaintJob.PaintColor.B = (0.8f);
 
			aCustomization.Theme = new VehicleTheme();
			aCustomization.Theme.Sprite = new SpriteResource();
			aCustomization.Theme.Sprite.Path = "Vehicles/VehicleAssets/Themes/theme_10";
			break;
		case 2:
			aCustomization.PaintJob.PaintColor.R = (0.5f);
			aCustomization.PaintJob.PaintColor.G = (0.5f);
			aCustomization.PaintJob.PaintColor.B = (0.5f);
			break;
		case 3:
			aCustomization.PaintJob.PaintColor.R = (0.3f);
			aCustomization.PaintJob.PaintColor.G = (0.5f);
			aCustomization.PaintJob.PaintColor.B = (0.4f);
 
			aCustomization.Theme = new VehicleTheme();
			aCustomization.Theme.Sprite = new SpriteResource();
			aCustomization.Theme.Sprite.Path = "Vehicles/VehicleAssets/Themes/theme_2";
			break;
		}
		return aCustomization;
	}
 
	/// <summary>
	/// Works in place like the vehicle version. The tint channels are fractions of 255, so 148/255
	/// gives about 0.58 for red on the first ghost.
	/// </summary>
	private	Outfit CustomizationForTutorialWardrobe(Outfit anOutfit, int anIndex) {
		switch (anIndex) {
		case 1:
			anOutfit.ActiveHeadGear.InGameSprite.Path = ("Heroes/IngameBelberen/Headgear/headgear_49");
			anOutfit.ActiveTint.Color.R = (148.0 / 255.0);
			anOutfit.ActiveTint.Color.G = (248.0 / 255.0);
			anOutfit.ActiveTint.Color.B = (33.0 / 255.0);
			break;
		case 2:
			anOutfit.ActiveHeadGear.InGameSprite.Path = ("Heroes/IngameBelberen/Headgear/headgear_13");
			anOutfit.ActiveTint.Color.R = (63.0 / 255.0);
			anOutfit.ActiveTint.Color.G = (18.0 / 255.0);
			anOutfit.ActiveTint.Color.B = (129.0 / 255.0);
			break;
		case 3:
			anOutfit.ActiveHeadGear.InGameSprite.Path = ("Heroes/IngameBelberen/Headgear/headgear_44");
			anOutfit.ActiveTint.Color.R = (108.0 / 255.0);
			anOutfit.ActiveTint.Color.G = (23.0 / 255.0);
			anOutfit.ActiveTint.Color.B = (3.0 / 255.0);
			break;
		}
		return anOutfit;
	}
 
	/// <summary>
	/// Spawns only the player with the tutorial vehicle and a HUD, and leaves out ghosts, playbacks
	/// and events.
	/// </summary>
	private void SetupTestRace() {
		Player player = GameData.TempPlayer();
		player.Vehicle = GameData.TutorialVehicle();
		player.Outfit = GameData.TutorialOutfit(); 
		GameData.SharedData().localPlayer = player;
 
		vehicleGO = this.SetupVehicleSpawner(player);
		this.SetupVehicleChildObjects(vehicleGO);
 
		this.hudLayer = this.SetupHudWithData(this);
	}
 
	/// <summary>
	/// Expects vehicleGO and heroGO to be set already, and shares gameData with the recorder.
	/// </summary>
	private Recorder CreateRecorder() {
 
		VehicleRecordNode vehicleNode = vehicleGO.GetComponent<VehicleRecordNode>();
		HeroRecordNode heroNode = heroGO.GetComponent<HeroRecordNode>();
 
		return new Recorder(vehicleNode, heroNode){gameData = gameData};
 
	}
 
	private Playback CreatePlaybackWithParams(VehicleRecordNode aVehicleNode, HeroRecordNode aHeroNode) {
		return new Playback(){targetVehicleNode = aVehicleNode, targetHeroNode = aHeroNode};
	}
 
	/// <summary>
	/// The HUD prefab is loaded from Resources and wired to this controller, the player's vehicle
	/// and the current ghost list.
	/// </summary>
	private HUDLayer SetupHudWithData(RaceController aRaceController) {
		GameObject hudGO = (GameObject) Instantiate(Resources.Load("GUI/HUD"));
		HUDLayer aHudLayer = hudGO.GetComponent<HUDLayer>();
	
		aHudLayer.SetRaceController(aRaceController);
		aHudLayer.SetPlayerVehicleObject(vehicleGO);
		aHudLayer.SetOpponentVehicleObjects(ghostVehiclesGO);
 
		return aHudLayer;
	}
 
	/// <summary>
	/// Each call adds a new CameraFollowScript to the main camera and targets the transform of the
	/// first Rigidbody2D found under the vehicle.
	/// </summary>
	private void SetupCameraWithTarget(GameObject followTarget) {
 
		Camera mainCamera = Camera.main;
		CameraFollowScript cameraFollowScript = mainCamera.gameObject.AddComponent<CameraFollowScript>();
		cameraFollowScript.target = followTarget.GetComponentInChildren<Rigidbody2D>().transform;
	}
 
	/// <summary>
	/// In Unity, Destroy on a component takes effect only after the current frame, so the
	/// HeroPhysics that SetupGhostVehicle marked for removal can still be found and converted here.
	/// </summary>
	private void SetupGhostHero(GameObject ghostHeroPrefab) {
		HeroPhysics heroPhysics = ghostHeroPrefab.GetComponent<HeroPhysics>();
		heroPhysics.ConvertToGhost(true);
		heroPhysics = null;
	}
 
	/// <summary>
	/// Spawns the ghost at the player's current position and makes it transparent only in practice
	/// races. It passes ghostIndex*20 with "RivalCar" to the physics conversion, then destroys the
	/// throwaway spawner and the ghost's physics components. It also sets ghostHeroGO as a side
	/// effect.
	/// </summary>
	private GameObject SetupGhostVehicle(Vehicle vehicledata, Outfit outfitData, int ghostIndex, Player aPlayer) {
 
		SpawnHandler ghostSpawner = ScriptableObject.CreateInstance<SpawnHandler>();
		ghostSpawner.vehicleDataObject = vehicledata;
		ghostSpawner.outfitDataObject = outfitData;
 
		if(currentRace.Racetype == RaceType.PRACTICE_RACE_TYPE) {
			ghostSpawner.isTransparent = true;
		} else {
			ghostSpawner.isTransparent = false;
		}
		ghostSpawner.StoreLastSpawnPoint(vehicleGO.transform.position,vehicleGO.transform.rotation);
		GameObject ghostGO = ghostSpawner.SpawnVehicleAtLastSpawnPoint(aPlayer);
 
		VehiclePhysics physics = ghostGO.GetComponent<VehiclePhysics>();
		ghostHeroGO = ghostSpawner.heroGameObject;
		HeroPhysics cachedHeroPhyics = ghostHeroGO.GetComponent<HeroPhysics>();
		cachedHeroPhyics.ConvertToGhost (true);
		physics.ConvertToGhost(true, ghostIndex*20, "RivalCar");
 
		//Get rid off the useless scripts
		Destroy(ghostSpawner);
		Destroy(cachedHeroPhyics);
		Destroy(physics);
		return ghostGO;
	}
 
	/// <summary>
	/// Keeps playerSpawner in a field because Respawn uses it again. The first spawn point is this
	/// controller's own transform, and heroGO is taken from the spawner.
	/// </summary>
	private GameObject SetupVehicleSpawner(Player aPlayer){
 
		Vehicle aVehicle = aPlayer.Vehicle; 
		Outfit outfit = aPlayer.Outfit;
		playerSpawner = ScriptableObject.CreateInstance<SpawnHandler>();
		playerSpawner.vehicleDataObject = aVehicle;
		playerSpawner.outfitDataObject = outfit;
 
		playerSpawner.StoreLastSpawnPoint(transform.position, transform.rotation);
		GameObject aVehicleGO = playerSpawner.SpawnVehicleAtLastSpawnPoint(aPlayer);
		heroGO = playerSpawner.heroGameObject;
		return aVehicleGO;
	}
 
	/// <summary>
	/// Starts with control disabled, and Update turns it on once controlsEnabled is set. This is
	/// also called after every respawn to rebind the physics, the control and the camera.
	/// </summary>
	private void SetupVehicleChildObjects(GameObject avehicleGO) {
 
		vehiclePhysics  = avehicleGO.GetComponentInChildren<VehiclePhysics>();
		vehicleController = avehicleGO.GetComponentInChildren<VehicleControl>();
		vehicleController.enabled = false;
 
		this.SetupCameraWithTarget(avehicleGO);
	}
 
	/// <summary>
	/// Setting timeScale to 0 makes Time.deltaTime zero, so both clocks and the ghost playback
	/// freeze until Resume.
	/// </summary>
	public void Pause() {
		vehicleController.enabled = false;
		Time.timeScale = 0;
	}
 
	public void Resume() {
		vehicleController.enabled = true;
		Time.timeScale = 1;
	}
 
	/// <summary>
	/// Each frame runs in this order: advance the clocks, handle the end or the controls and
	/// respawns, play the ghosts, then record, so playback and recording share the same timestamp.
	/// </summary>
	private void Update() {
		//only increase the full length, that includes the before and the after of the race 
		replayFullLength += Time.deltaTime;
 
		if(countRaceTimeEnabled)
		{
			//count the replay length
			replayRaceLength += Time.deltaTime;
		}
 
		if(vehiclePhysics.GetReachedEnd()) {
			vehicleController.enabled = false;
			vehiclePhysics.Brake(true);
			 
			//stop counting the race duration 
			countRaceTimeEnabled = false;
 
			// The race ends once the vehicle has reached the end and VehicleSpeed reports a value
			// below zero; until then the car keeps braking.
			if(vehiclePhysics.VehicleSpeed() < 0.0f && !endFlag) {
				endFlag = true;
				this.RaceEnded();
			}
		} else {
 
			if(controlsEnabled) {				
				vehicleController.enabled = true;
			} else {
				//keep the car stopped until controls are enabled
				vehiclePhysics.Brake(true);
				vehicleController.enabled = false;
			}
			if(vehiclePhysics.NeedsRespawning(false)) {
				this.Respawn();
			}
		}
	 
 
		// The test race never creates this list, hence the null check.
		if(opponentPlaybacks != null && opponentPlaybacks.Count > 0) {
			foreach (Playback pb in opponentPlaybacks) {
				pb.PlaybackFrame(replayFullLength);
			}
		}
 
		// Nothing is recorded while the spawner is swapping vehicles, or when there is no
		// recorder, as in the test race.
		if (!playerSpawner.isRespawning && recorder != null) {
			recorder.RecordFrame (replayFullLength);
		}
	}
 
	/// <summary>
	/// A checkpoint with x equal to 0 counts as none reached, so the stored spawn point stays at
	/// the start. Otherwise the car respawns at the checkpoint with its rotation reset. The event
	/// label truncates x, so 152.7 becomes "CheckpointX152".
	/// </summary>
	private void Respawn() {
		//Count the respawns
		respawnCount++;
 
		Vector3 lastCheckpointPosition = vehiclePhysics.GetLastCheckpointPosition ();
		if(lastCheckpointPosition.x != 0) {
		playerSpawner.StoreLastSpawnPoint(vehiclePhysics.GetLastCheckpointPosition(), Quaternion.identity);
		}
 
		//Send an event
		EventHandler.SharedEventHandler().RaceCarRespawn(currentRace.Track.Name, "CheckpointX" + (int)lastCheckpointPosition.x, respawnCount);
 
		// The flag stays set while the new vehicle is spawned and the HUD, recorder and hero are
		// repointed at it, which also pauses recording in Update.
		playerSpawner.isRespawning = true;
		vehicleGO = playerSpawner.SpawnVehicleAtLastSpawnPoint(GameData.SharedData().localPlayer);
		this.SetupVehicleChildObjects(vehicleGO);
		HUDLayer currentHUDLayer = hudLayer.GetComponent<HUDLayer>(); 
		currentHUDLayer.SetPlayerVehicleObject(vehicleGO);
		currentHUDLayer.SetOpponentVehicleObjects(ghostVehiclesGO);
		recorder.targetVehicleNode = vehicleGO.GetComponent<VehicleRecordNode>();
		heroGO = playerSpawner.heroGameObject;
		recorder.targetHeroNode = heroGO.GetComponent<HeroRecordNode>();
		playerSpawner.isRespawning = false;
	}
 
	/// <summary>
	/// Resets time and resumes the paused handlers before dispatching on race type; the default
	/// case only logs, so the test race ends here without a scene change.
	/// </summary>
	private void RaceEnded() {
		if(Time.timeScale != 1)
		{
			Time.timeScale = 1;
		}
 
		if(notificationHandler != null)
		{
			notificationHandler.Resume();
		}
 
		if(localRequestHandler != null)
		{
			localRequestHandler.Resume();
		}
		EventHandler.SharedEventHandler().RaceFinish (currentRace.Racetype,replayRaceLength);
		switch(currentRace.Racetype)
		{
		case RaceType.CHALLENGE_RACE_TYPE:
			this.HandleChallengeRaceEnd();
			break;
		case RaceType.MATCHED_RACE_TYPE:
			this.HandleMatchedRaceEnd();
			break;
		case RaceType.PRACTICE_RACE_TYPE:
			this.HandlePracticeRaceEnd();
			break;
		case RaceType.TUTORIAL_RACE_TYPE:
			this.HandleTutorialRaceEnd();
			break;
		default:
			Debug.Log("Unknown race type");
			break;
		}
	}
 
	/// <summary>
	/// Puts the replay on every result of the local player but adds no result if none exists,
	/// unlike the matched race handler.
	/// </summary>
	private void HandleChallengeRaceEnd() {
		Replay replay = recorder.GetGamePlay(replayRaceLength ,currentRace.Track );
		Player player = GameData.SharedData().localPlayer;
		foreach (RaceResult raceResult in currentRace.Results) {
			if(raceResult.Player.Id.Equals(player.Id)) {
				raceResult.Replay = replay;
			}
		}
 
		NavigationController.SharedController().UpdateCurrentRace(currentRace);
		
		SceneManager.LoadSceneAsync("RaceEndScene");
	}
 
	/// <summary>
	/// Replaces the replay on the first result of the local player, or appends a new result when
	/// there is none.
	/// </summary>
	private void HandleMatchedRaceEnd() {
 
		Player player = GameData.SharedData().localPlayer;
		Replay replay = recorder.GetGamePlay(replayRaceLength, currentRace.Track);
		bool resultFound = false;
		
		foreach (RaceResult raceResult in currentRace.Results) {
			if(raceResult.Player.Id.Equals(player.Id)) {    
				raceResult.Replay = replay;
				resultFound = true;
				break;
			}
		}
		
		if(!resultFound) {
			RaceResult result = new RaceResult();
			result.Player = player;
			result.Replay = replay;
			currentRace.Results.Add(result);
		}
 
		NavigationController.SharedController().UpdateCurrentRace(currentRace);
		SceneManager.LoadSceneAsync("RaceEndScene");
	}
 
	/// <summary>
	/// Goes straight to RaceEndScene without building a replay or updating the race.
	/// </summary>
	public void HandleQuitRaceEnd() {
		if(Time.timeScale != 1)
		{
			Time.timeScale = 1;
		}
		// A quit ends the race too, so what was held during it is let go here as well.
		if(notificationHandler != null) notificationHandler.Resume();
		if(localRequestHandler != null) localRequestHandler.Resume();
		SceneManager.LoadSceneAsync("RaceEndScene");
	}
	
	/// <summary>
	/// Pops the scene with the popup flag set, instead of loading an end scene.
	/// </summary>
	public void HandleQuitPractice()
	{
		if(Time.timeScale != 1)
		{
			Time.timeScale = 1;
		}
		if(notificationHandler != null) notificationHandler.Resume();
		if(localRequestHandler != null) localRequestHandler.Resume();
		var isPopupShowing = true;
		NavigationController.SharedController().PopScene(isPopupShowing);
	}
 
	/// <summary>
	/// Builds the practice track locally rather than reading it from currentRace.
	/// </summary>
	private void HandlePracticeRaceEnd() {
 
		Track junkYardTrack = new Track();
		junkYardTrack.Id = "0";
		junkYardTrack.Name ="Junk Yard";
		junkYardTrack.ScenePath= "JunkYard";
		junkYardTrack.Version = "1.0";
 
		Replay replay = recorder.GetGamePlay(replayRaceLength,junkYardTrack);
 
		Replay previousReplay = null;
		Replay bestReplay = null;
        // The stored replays are read before anything is overwritten, so PracticeData receives the
        // runs from before this one.
        if (File.Exists(previousReplayPath) == true)
        {
            previousReplay = this.LoadreplayWithPath(previousReplayPath);
        }

		if (File.Exists (bestReplayPath)) {
			bestReplay = this.LoadreplayWithPath (bestReplayPath);
		}

		PracticeData theData = PracticeData.GetInstance ();
		theData.currentReplay = replay;
		theData.previuosReplay = previousReplay;
		theData.previouslyBestReplay = bestReplay;
		// DontDestroyOnLoad keeps the data alive through the load of the practice end scene.
		DontDestroyOnLoad (theData);

		EventHandler.SharedEventHandler().PracticeRaceEnd(theData);

		// The previous run is always replaced. The best run is replaced when no file exists or the
		// new run is shorter; for example, a 40.3 run replaces a 42.1 best.
		this.SaveReplayWithPath(replay, previousReplayPath);
		if (!File.Exists(bestReplayPath) || replay.Length < bestReplay.Length) {
			this.SaveReplayWithPath(replay, bestReplayPath);
		}

		SceneManager.LoadSceneAsync("RaceEndPractice");
	}
	
	/// <summary>
	/// Does not load a scene itself; it hides the HUD and hands over to the new player wizard.
	/// </summary>
	private void HandleTutorialRaceEnd() {
 
		// 1. hide the hud
		hudLayer.gameObject.SetActive(false);
 
		// 2. show the new player wizard
		NavigationController.SharedController().PresentScene("NewPlayerWizard");
 
		EventHandler.SharedEventHandler().TutorialRaceFinish (replayRaceLength);
	}
 
	/// <summary>
	/// Writes the replay with the Thrift compact protocol over the file stream, and returns false
	/// without writing if the stream is not writable.
	/// </summary>
	private bool SaveReplayWithPath(Replay aReplay, string aPath) {
		Stream theStream = new FileStream (aPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None); 
		if (theStream.CanWrite) {
			TTransport transport = new TStreamTransport (theStream, theStream);
			TProtocol protocol = new TCompactProtocol (transport);
			aReplay.Write (protocol);
 
			transport.Flush ();
			transport.Close ();
			theStream.Close ();
			return true;
		}
 
		return false;
	}
 
	/// <summary>
	/// Returns null when the file is missing or unreadable; otherwise it reads a Thrift compact
	/// replay.
	/// </summary>
	private Replay LoadreplayWithPath(string aPath) {
		if (!File.Exists (aPath)) {
			return null;
		}
		Stream theStream = new FileStream (aPath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.None);
		if (theStream.CanRead) {
			Replay replay = new Replay();
			TTransport transport = new TStreamTransport (theStream, theStream);
			TProtocol protocol = new TCompactProtocol (transport);
			replay.Read(protocol);
			theStream.Close ();
			return replay;
		}
		return null;
	}
 
	/// <summary>
	/// Returns the race clock, not the full scene clock, so waiting before the start and braking
	/// after the finish are not counted.
	/// </summary>
	public float GetGameTime() {
		return replayRaceLength;
	}
}
