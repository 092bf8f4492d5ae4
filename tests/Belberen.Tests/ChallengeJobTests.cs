/*
 * Drives the game through its challenge, practice and replay flows, then checks recording,
 * playback, spawning and track components on their own. The flow tests seed accounts and races
 * through Server.Handler, save a signed-in player with Boot, walk the scenes with Open and
 * RunUntil, and read the resulting race from the top of the navigation stack. The component tests
 * load no scene: SetUpGameData puts the config and a racer into the shared GameData, Spawn builds
 * a car through SpawnHandler, and Engine.Frame, Engine.Run and Engine.SendTrigger step frames and
 * deliver trigger messages by hand. GameData.SharedData, PracticeData.GetInstance and
 * Time.timeScale are shared state that the assertions read after the game has changed them.
 */
using System.Linq;
using Jalrivik.Belberen;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Player;
using UnityEngine;
using Xunit;

/// <summary>
/// RunUntil and ActiveScene are called unqualified and are not declared here, so they come from
/// GameTest; RunUntil waits on a condition, and its string names what is being waited for.
/// </summary>
public class ChallengeJobTests : GameTest
{
	// Saves a signed-in player as an earlier run would have, then starts the game at MainScene and
	// waits for the menu.
	void Boot (Player me)
	{
		// The login uses the same address pattern and password that NewRacer passes to
		// CreateAccount, so the two must be changed together or the login no longer matches the
		// account.
		GameData.SetAuthenticationToken (Server.Handler.login (me.Profile.UserName + "@example.com", "secret").OauthToken);
		GameData.SetCompletedTutorial (true);
		GameData data = GameData.SharedData ();
		// The config comes from the server handler before the player is stored, so the saved game
		// holds both when MainScene starts.
		data.UpdateConfig (Server.Handler.getConfig (new ConfigRequest ()));
		data.UpdatePlayer (me);
		data.SaveGameToDisk ();
		UnityEngine.SceneManagement.SceneManager.LoadScene ("MainScene");
		// The boot is only complete once MenuScene is active; Open relies on this because it looks
		// up the menu's MainMenu.
		RunUntil (() => ActiveScene () == "MenuScene", "the menu");
	}

	/// <summary>
	/// Returns the Player that NewRacer fetched after equipping the car, so callers can compare
	/// against its Id, Vehicle and Outfit.
	/// </summary>
	Player StartSignedIn (string name)
	{
		Player me = NewRacer (name);
		Boot (me);
		return me;
	}

	// A player with a car, as the new-player wizard leaves one.
	Player NewRacer (string name)
	{
		Player p = Server.Handler.CreateAccount (name + "@example.com", "secret", name);
		// Takes the first vehicle the server lists for this player; buying and then applying it
		// gives the account an equipped car.
		var car = Server.Handler.getItems (Jalrivik.Belberen.Item.ItemClass.VEHICLE, p.Id).First ();
		Server.Handler.purchaseItem (car, p.Id);
		Server.Handler.applyItem (car, p.Id);
		// Fetched again after applyItem, so the returned Player carries the applied vehicle and
		// not the state CreateAccount returned.
		return Server.Handler.getPlayer (p.Id);
	}

	void Open (string scene)
	{
		// Goes through the menu's own transition handler, so a MainMenu must be in the active
		// scene; if none is found, FindObjectOfType returns null and this call throws.
		Object.FindObjectOfType<MainMenu> ().OnTransitionButton (scene);
		RunUntil (() => ActiveScene () == scene, scene);
	}

	// A run of five snapshots, one unit apart, as the game submits one.
	static Replay Run (Player p, float seconds)
	{
		var frames = new System.Collections.Generic.List<Frame> ();
		for (int i = 0; i <= 4; i++) {
			// Example for seconds = 2: ElapsedTime is 0, 500, 1000, 1500, 2000 and X runs 0 to
			// 4000, which is 0 to 4 units at ScalingFactor 1000. The last ElapsedTime, 4 × seconds
			// × 250, always equals Length.
			frames.Add (new Frame { ElapsedTime = (int)(i * seconds * 250), X = i * 1000, Y = 0 });
		}
		return new Replay { Id = "1", PlayerId = p.Id, ScalingFactor = 1000, Length = seconds * 1000, Vehicle = p.Vehicle, Outfit = p.Outfit, Frames = frames };
	}

	/// <summary>
	/// The race that the last scene push carried, read from the entry on top of the navigation
	/// stack.
	/// </summary>
	static Race CurrentRace () { return NavigationController.SharedController ().TopEntry ().raceData; }

	[Fact]
	public void ChallengeAFriendLoadsTheServersRace ()
	{
		// Only ann is booted; bob exists just on the server, as the friend being challenged.
		Player me = StartSignedIn ("ann"), bob = NewRacer ("bob");
		Server.Handler.MakeFriends (me.Id, bob.Id);
		Open ("CreateChallengeScene");
		var vc = Object.FindObjectOfType<CreateChallengeViewController> ();
		// The button text shows the friend's name once the list has loaded, so pressing earlier
		// would find no one selected.
		RunUntil (() => vc.challengeUserButtonText.text == "Challenge bob", "the friend list");
		Assert.NotNull (vc.remoteVehicleSlot.transform.Find ("Vehicle"));
		Assert.NotNull (vc.localPoseBelberenSlot.transform.Find ("PoseBelberen"));
		vc.DidPressChallengeButton ();
		// Checked straight after the press, with no frame in between, so the button must be
		// disabled at once while the request runs.
		Assert.False (vc.challengeUserButton.interactable);
		// Waits for 0.9 and not for a full bar, because the scene change that follows can happen
		// before the bar would read 1.
		RunUntil (() => vc.loadingScreen.progressIndicator.size >= 0.9f, "the loading progress");
		Assert.True (vc.loadingScreen.gameObject.activeSelf);
		Assert.Equal ("Loading level..", vc.loadingScreen.statusLabel.text);
		RunUntil (() => ActiveScene () == "JunkyardTrack", "the track");
		// On the challenger's side the race starts in the state where player 1 races, and the
		// opponent is already among its results.
		Assert.Equal (ChallengeState.PLAYER1_RACING_CHALLENGE_STATE, CurrentRace ().ChallengeState);
		Assert.Contains (CurrentRace ().Results, r => r.Player.Id == bob.Id);
		// Assert.Same checks that the track's race controller holds the very object on the
		// navigation stack, not a copy with the same data.
		Assert.Same (CurrentRace (), Object.FindObjectOfType<TrackController> ().raceController.currentRace);
	}

	[Fact]
	public void ChallengingSomeoneNoLongerAFriendShowsTheErrorAndAllowsARetry ()
	{
		Player me = StartSignedIn ("ann"), bob = NewRacer ("bob");
		Server.Handler.MakeFriends (me.Id, bob.Id);
		Open ("CreateChallengeScene");
		var vc = Object.FindObjectOfType<CreateChallengeViewController> ();
		RunUntil (() => vc.challengeUserButtonText.text == "Challenge bob", "the friend list");
		// Taking the handler's Sync lock stops this removal from interleaving with any server work
		// that takes the same lock.
		lock (Server.Handler.Sync) {
			Server.Handler.removeFriend (bob.Id, me.Id);
		}
		// The list still shows bob, because it loaded before he was removed, so the press reaches
		// the server and is refused there.
		vc.DidPressChallengeButton ();
		RunUntil (() => vc.errorsLabel.enabled, "the error");
		Assert.Equal ("You cannot challenge this person at the moment", vc.errorsLabel.text);
		// The button is enabled again and the scene stays, which is what lets the player retry
		// after the error.
		Assert.True (vc.challengeUserButton.interactable);
		Assert.Equal ("CreateChallengeScene", ActiveScene ());
	}

	[Fact]
	public void AcceptAnIncomingChallengeRacesTheChallengersGhost ()
	{
		// Both racers are created before anyone boots, so the challenge already exists when ann's
		// game loads its incoming challenges.
		Player ann = NewRacer ("ann"), bob = NewRacer ("bob");
		Server.Handler.SetProgress (bob.Id, 1, 500);
		Server.Handler.MakeFriends (bob.Id, ann.Id);
		Race sent = Server.Handler.generateChallenge (bob.Id, ann.Id);
		// bob's 2-second run from Run becomes the ghost that ann races against.
		Server.Handler.submitReplay (bob.Id, sent.Id, Run (bob, 2));
		Boot (ann);
		Open ("IncomingChallengesScene");
		var vc = Object.FindObjectOfType<IncomingChallengesViewController> ();
		// Accept stays disabled until a challenge in the list is selected.
		Assert.False (vc.challengeButton.interactable);
		// Selecting the first, and here the only, challenge panel names the challenger on the
		// button.
		vc.challengeListPopulator.challengeListPanel.GetComponentInChildren<ChallengePanel> ().OnClick ();
		Assert.Equal ("Race bob", vc.challengeButton.GetComponentInChildren<UnityEngine.UI.Text> ().text);
		vc.DidPressAcceptChallengeButton ();
		RunUntil (() => vc.loadingScreen.progressIndicator.size >= 0.9f, "the loading progress");
		// Once accepted, the challenge is gone from the pending list in GameData, even before the
		// track has loaded.
		Assert.Empty (GameData.SharedData ().pendingChallenges);
		RunUntil (() => ActiveScene () == "JunkyardTrack", "the track");
		Assert.Equal (sent.Id, CurrentRace ().Id);
		// The accepting side races in the player 2 state, on the same race Id that bob created.
		Assert.Equal (ChallengeState.PLAYER2_RACING_CHALLENGE_STATE, CurrentRace ().ChallengeState);
		Engine.Run (60);
		// bob's run is played on a ghost: one unit per half second. Its driver wears bob's bandana.
		Assert.Contains (Object.FindObjectsOfType<VehicleRecordNode> (), n => Mathf.Abs (n.body.transform.position.x - 2f) < 0.1f);
		// Sprite names have any path before the last slash removed and are sorted, so the order
		// FindObjectsOfType returns does not matter; there must be exactly these two bandana
		// renderers.
		Assert.Equal (new[] { "bandana_0", "bandana_1" }, Object.FindObjectsOfType<SpriteRenderer> ().Where (r => r.name == "bandana").Select (r => r.sprite.name.Substring (r.sprite.name.LastIndexOf ('/') + 1)).OrderBy (n => n));
	}

	[Fact]
	public void ChallengeFromTheFriendsListLoadsTheServersRace ()
	{
		Player me = StartSignedIn ("ann"), bob = NewRacer ("bob");
		Server.Handler.MakeFriends (me.Id, bob.Id);
		Open ("FriendsScene");
		var vc = Object.FindObjectOfType<FriendsViewController> ();
		// The panel is filled after the friend data arrives, so both the panel being active and
		// its name are waited for.
		RunUntil (() => vc.socialConnectionPanel.gameObject.activeSelf && vc.socialConnectionPanel.playerName.text == "bob", "the friend panel");
		vc.socialConnectionPanel.ChallengeButtonPressed ();
		RunUntil (() => vc.preloadingProgressBar.size >= 0.9f, "the loading progress");
		// This scene shows its own preloading image and bar rather than the loadingScreen used by
		// the challenge view.
		Assert.True (vc.preloadingImage.gameObject.activeSelf);
		RunUntil (() => ActiveScene () == "JunkyardTrack", "the track");
		Assert.Equal (ChallengeState.PLAYER1_RACING_CHALLENGE_STATE, CurrentRace ().ChallengeState);
		Assert.Contains (CurrentRace ().Results, r => r.Player.Id == bob.Id);
	}

	[Fact]
	public void ChallengePickerShowsBothRacersAndLoadsTheServersRace ()
	{
		Player me = StartSignedIn ("ann"), bob = NewRacer ("bob");
		Server.Handler.MakeFriends (me.Id, bob.Id);
		Open ("ChallengeScene");
		// Backing out first checks that the back button returns to the menu and that
		// ChallengeScene can be opened a second time.
		Object.FindObjectOfType<ChallengeSceneController> ().OnBackButtonPress ();
		RunUntil (() => ActiveScene () == "MenuScene", "the menu");
		Open ("ChallengeScene");
		var list = Object.FindObjectOfType<FriendListPopulator> ();
		RunUntil (() => list.friendListPanel.transform.childCount > 0, "the friends");
		// Clicking the first user panel picks bob, who is ann's only friend.
		list.friendListPanel.GetComponentInChildren<UserPanel> ().OnClick ();
		RunUntil (() => ActiveScene () == "PreRaceScene", "the pre-race screen");
		var vc = Object.FindObjectOfType<PreChallengeViewController> ();
		Assert.Equal ("ann", vc.playerPanel.usernameLabel.text);
		Assert.Equal ("bob", vc.opponentPanels [0].usernameLabel.text);
		// With a single opponent, the second opponent panel stays hidden.
		Assert.False (vc.opponentPanels [1].gameObject.activeSelf);
		RunUntil (() => vc.progressIndicator.size >= 0.9f, "the loading progress");
		Assert.Equal ("Loading level..", vc.statusLabel.text);
		RunUntil (() => ActiveScene () == "JunkyardTrack", "the track");
		Assert.Contains (CurrentRace ().Results, r => r.Player.Id == bob.Id);
	}

	// Moves the player's car along, then through the finish, and lets it roll to a stop.
	static void DriveToFinish (int frames)
	{
		var car = Object.FindObjectOfType<VehicleCollider> ();
		for (int i = 0; i < frames; i++) {
			// The transform is moved directly by 0.1 each frame, so after N frames the car is 0.1
			// × N right of where it was: 12 units for 120 frames.
			car.transform.position += Vector3.right * 0.1f;
			Engine.Frame ();
		}
		// The finish is entered by sending the trigger message with the Finish-tagged collider,
		// not by reaching it physically.
		Engine.SendTrigger (car.gameObject, "OnTriggerEnter2D", GameObject.FindGameObjectWithTag ("Finish").GetComponent<Collider2D> ());
		car.GetComponent<Rigidbody2D> ().velocity = new Vector2 (0.5f, 0f);
		RunUntil (() => ActiveScene () == "RaceEndPractice", "the practice result");
	}

	void PracticeFromTheGarage ()
	{
		Object.FindObjectOfType<GarageViewController> ().OnPracticeRacePressed ();
		RunUntil (() => ActiveScene () == "JunkyardTrack", "the track");
		// Runs 200 frames after the track loads, so callers act from that point in the race.
		Engine.Run (200);
	}

	[Fact]
	public void PracticeRacesTheLastRunAsAGhostAndKeepsTheBest ()
	{
		StartSignedIn ("ann");
		Open ("GarageScene");
		PracticeFromTheGarage ();
		// On the first practice there is no earlier run, so the only recorded vehicle is the
		// player's own.
		Assert.Single (Object.FindObjectsOfType<VehicleRecordNode> ());
		DriveToFinish (120);
		string folder = Application.persistentDataPath + "/localReplays/";
		// Finishing writes the run to previousPractice.bin in the localReplays folder under the
		// persistent data path.
		Assert.True (System.IO.File.Exists (folder + "previousPractice.bin"));
		PracticeData data = PracticeData.GetInstance ();
		Replay first = data.currentReplay;
		// The first run has no earlier replay to compare with, so it is counted as the best time.
		Assert.Null (data.previuosReplay);
		Assert.True (data.CurrentTimeIsBestTime ());

		NavigationController.SharedController ().PopScene (true);
		RunUntil (() => ActiveScene () == "GarageScene", "the garage");
		Player ann = GameData.SharedData ().localPlayer;
		// Kept so the next practice can be checked not to swap the player's vehicle for the
		// ghost's.
		Jalrivik.Belberen.Garage.Vehicle ownVehicle = ann.Vehicle;
		PracticeFromTheGarage ();
		// The ghost drives the last run's car; the player keeps their own.
		Assert.Same (ownVehicle, ann.Vehicle);
		Engine.Run (60);
		VehicleRecordNode[] cars = Object.FindObjectsOfType<VehicleRecordNode> ();
		Assert.Equal (2, cars.Length);
		// The ghost is where the first run's car was at this time: 60 steps of 0.1 past its start.
		Assert.Contains (cars, n => Mathf.Abs (n.body.transform.position.x - 6f) < 0.3f);
		// The ghost is drawn at half opacity.
		Assert.Contains (cars, n => n.body.GetComponent<SpriteRenderer> ().color.a == 0.5f);
		// The second run drives 180 frames against the first run's 120, so it takes longer and the
		// first stays the best.
		DriveToFinish (180);
		// After the slower second run, both the previous and the previously best replay have the
		// first run's length and frame count, and the current time is not the best.
		Assert.Equal (first.Length, data.previuosReplay.Length);
		Assert.Equal (first.Length, data.previouslyBestReplay.Length);
		Assert.False (data.CurrentTimeIsBestTime ());
		Assert.Equal (first.Frames.Count, data.previouslyBestReplay.Frames.Count);
	}

	[Fact]
	public void WatchAReplayFromTheHistory ()
	{
		Player ann = NewRacer ("ann"), bob = NewRacer ("bob");
		Server.Handler.MakeFriends (ann.Id, bob.Id);
		// ann challenges and posts a 2-second run, then bob accepts and posts a 1.5-second run,
		// leaving one entry in ann's history.
		Race race = Server.Handler.generateChallenge (ann.Id, bob.Id);
		Server.Handler.submitReplay (ann.Id, race.Id, Run (ann, 2));
		Server.Handler.acceptChallenge (bob.Id, race.Id);
		Server.Handler.submitReplay (bob.Id, race.Id, Run (bob, 1.5f));
		Boot (ann);
		Open ("ProfileScene");
		var history = Object.FindObjectOfType<ChallengeHistoryPopulator> ();
		RunUntil (() => history.challengeListPanel.transform.childCount == 1, "the history");
		history.challengeListPanel.GetComponentInChildren<ChallengeHistoryCell> ().ActionButtonTapped ();
		RunUntil (() => ActiveScene () == "ReplayMenuScene", "the replay menu");
		GameObject.Find ("PlayReplayButton").GetComponent<UnityEngine.UI.Button> ().onClick.Invoke ();
		RunUntil (() => ActiveScene () == "JunkyardTrack", "the track");
		var hud = Object.FindObjectOfType<ReplayViewController> ();
		var cam = Camera.main.GetComponent<CameraFollowScript> ();
		// The player's car and the rival's are told apart by sorting layer: the camera first
		// follows PlayerCar, and after the switch it follows RivalCar.
		Assert.Equal ("PlayerCar", cam.target.GetComponent<SpriteRenderer> ().sortingLayerName);
		hud.SwichCameraFocusButtonPressed ();
		Assert.Equal ("RivalCar", cam.target.GetComponent<SpriteRenderer> ().sortingLayerName);
		hud.timeScaleBar.maxValue = 4;
		hud.timeScaleBar.value = 2;
		// With the bar at 2 of 4, the handler sets Time.timeScale to 2, the same as the bar's
		// value.
		hud.TimeScaleChanged ();
		Assert.Equal (2f, Time.timeScale);
		// 30 frames at twice the speed advance the replay by about a second of its time.
		Engine.Run (30);
		// At twice the speed half a second in, bob's 1.5 s run is at 4 / 1.5 units per second.
		Assert.Equal (4 / 1.5f * Time.timeSinceLevelLoad, cam.target.position.x, 1);
		RunUntil (() => ActiveScene () == "ReplayMenuScene", "the end of the replay");
		// Reaching the end of the replay returns to the replay menu and resets the time scale to
		// 1.
		Assert.Equal (1f, Time.timeScale);

		GameObject.Find ("PlayReplayButton").GetComponent<UnityEngine.UI.Button> ().onClick.Invoke ();
		RunUntil (() => ActiveScene () == "JunkyardTrack", "the track");
		// Ending the replay early goes back to the profile, and the time scale must still be back
		// at 1.
		Object.FindObjectOfType<ReplayViewController> ().EndReplay ();
		RunUntil (() => ActiveScene () == "ProfileScene", "the profile");
		Assert.Equal (1f, Time.timeScale);
		// Engine.Exceptions gathers what was thrown during the frames; it is empty when none of
		// these scene changes threw.
		Assert.Empty (Engine.Exceptions);
	}

	// The game's config and a racer with a car, as GameData holds them after the start.
	Player SetUpGameData ()
	{
		// No scene is loaded here, so the config and localPlayer that Boot would have set up are
		// put straight into GameData.
		GameData.SharedData ().UpdateConfig (Server.Handler.getConfig (new ConfigRequest ()));
		Player me = NewRacer ("ann");
		GameData.SharedData ().localPlayer = me;
		return me;
	}

	// A car with its driver spawned by the race's own spawner, started by one frame.
	static SpawnHandler Spawn (Player p, Vector3 at, bool ghost)
	{
		var spawner = ScriptableObject.CreateInstance<SpawnHandler> ();
		spawner.outfitDataObject = p.Outfit;
		// The spawn point is stored first because SpawnVehicleAtLastSpawnPoint places the car at
		// the last stored point.
		spawner.StoreLastSpawnPoint (at, Quaternion.identity);
		spawner.SpawnVehicleAtLastSpawnPoint (p);
		if (ghost) {
			// Both the driver and the vehicle are converted, so the ghost has neither kind of
			// physics.
			spawner.heroGameObject.GetComponent<HeroPhysics> ().ConvertToGhost (true);
			spawner.vehicleGameObject.GetComponent<VehiclePhysics> ().ConvertToGhost (true, 20, "RivalCar");
		}
		Engine.Frame ();
		return spawner;
	}

	/// <summary>
	/// The car body child is what the recorder reads and playback moves, so tests place and check
	/// it rather than the root object.
	/// </summary>
	static Transform Body (SpawnHandler s) { return s.vehicleGameObject.transform.Find ("CarBody"); }

	[Fact]
	public void RecordARunAndPlayItBackOnAGhost ()
	{
		Player me = SetUpGameData ();
		SpawnHandler car = Spawn (me, new Vector3 (0, 1, 0), false), ghost = Spawn (me, new Vector3 (50, 0, 0), true);
		var recorder = new Recorder (car.vehicleGameObject.GetComponent<VehicleRecordNode> (), car.heroGameObject.GetComponent<HeroRecordNode> ()) { gameData = GameData.SharedData () };
		Transform head = car.heroGameObject.transform.Find ("Belberen_head");
		// Twelve calls at one-sixtieth-second steps: the body is at x = i and the head is turned 3
		// × i degrees.
		for (int i = 0; i < 12; i++) {
			Body (car).position = new Vector3 (i, 2, 0);
			head.rotation = Quaternion.Euler (0, 0, 3 * i);
			recorder.RecordFrame (i / 60f);
		}
		var track = new Track { Id = "1", Name = "Junkyard", ScenePath = "JunkyardTrack" };
		// 0.2 seconds becomes a Length of 200 thousandths.
		Replay replay = recorder.GetGamePlay (0.2, track);
		// Only calls 0 and 6 are sampled, giving x 0 and 6 stored as 0 and 6000, and times 0 and
		// 6/60 s stored as 0 and 100.
		Assert.Equal (new[] { 0, 6000 }, replay.Frames.Select (f => f.X));
		Assert.Equal (new[] { 0, 100 }, replay.Frames.Select (f => f.ElapsedTime));
		Assert.Equal (200, replay.Length);
		Assert.Equal (me.Id, replay.PlayerId);
		Assert.Same (me.Vehicle, replay.Vehicle);
		Assert.Same (track, replay.Track);

		var playback = new Playback { targetVehicleNode = ghost.vehicleGameObject.GetComponent<VehicleRecordNode> (), targetHeroNode = ghost.heroGameObject.GetComponent<HeroRecordNode> () };
		playback.SetReplay (replay);
		// 0.05 s lies halfway between the snapshots at 0 and 0.1 s, so x is blended from 0 to 6
		// into 3, and the head from 0 to 18 degrees into 9.
		playback.PlaybackFrame (0.05f);
		Assert.Equal (new Vector3 (3, 2, 0), Body (ghost).position);
		Assert.Equal (9f, ghost.heroGameObject.transform.Find ("Belberen_head").rotation.eulerAngles.z, 2);
		// 0.05 s is well short of the 200-thousandth length, so the replay is not over.
		Assert.False (playback.IsReplayOver ());
		Assert.Empty (Engine.Exceptions);
	}

	// A snapshot is taken on every sixth call from the first; values are kept in thousandths, floored.
	[Theory]
	[InlineData (1, 1.2345f, 1, 1234)]
	[InlineData (6, -1.2345f, 1, -1235)]
	[InlineData (7, 0.0004f, 2, 0)]
	[InlineData (13, 42.5f, 3, 42500)]
	public void RecorderSamplesEverySixthCallInThousandths (int calls, float x, int frames, int storedX)
	{
		Player me = SetUpGameData ();
		SpawnHandler car = Spawn (me, new Vector3 (0, 1, 0), false);
		// The same value is used as both position and time, so each stored X and ElapsedTime is
		// expected to be the same number.
		Body (car).position = new Vector3 (x, 0, 0);
		var recorder = new Recorder (car.vehicleGameObject.GetComponent<VehicleRecordNode> (), car.heroGameObject.GetComponent<HeroRecordNode> ()) { gameData = GameData.SharedData () };
		for (int i = 0; i < calls; i++) {
			// Call counts: 1 or 6 calls take one snapshot, on call 0; 7 calls take two, on calls 0
			// and 6; 13 calls take three, on calls 0, 6 and 12.
			recorder.RecordFrame (x);
		}
		Replay replay = recorder.GetGamePlay (x, new Track ());
		Assert.Equal (frames, replay.Frames.Count);
		// Flooring in thousandths: 1.2345 gives 1234.5 and then 1234, -1.2345 floors down to
		// -1235, and 0.0004 gives 0.
		Assert.All (replay.Frames, f => Assert.Equal (storedX, f.X));
		Assert.All (replay.Frames, f => Assert.Equal (storedX, f.ElapsedTime));
		// Length goes through the same floor of x times 1000.
		Assert.Equal (System.Math.Floor (x * 1000.0), replay.Length, 0);
		Assert.Equal (1000, replay.ScalingFactor);
	}

	// Snapshots at 1.0, 1.1 and 1.2 s: x 1, 2, 3 and the body turning from 350 to 10 degrees.
	[Theory]
	[InlineData (0.5f, 1f, 350f, false)]
	[InlineData (1.025f, 1.25f, 355f, false)]
	[InlineData (1.05f, 1.5f, 0f, false)]
	[InlineData (1.15f, 2.5f, 10f, false)]
	[InlineData (1.3f, null, null, true)]
	public void PlaybackBlendsTheSnapshotsAroundTheTime (float time, float? x, float? angle, bool over)
	{
		Player me = SetUpGameData ();
		SpawnHandler ghost = Spawn (me, new Vector3 (0, 1, 0), true);
		// R is kept in thousandths of a degree like the other values, so 350000 is 350 degrees and
		// 10000 is 10.
		var replay = new Replay { ScalingFactor = 1000, Length = 1200, Frames = new System.Collections.Generic.List<Frame> {
				new Frame { ElapsedTime = 1000, X = 1000, R = 350000 },
				new Frame { ElapsedTime = 1100, X = 2000, R = 10000 },
				new Frame { ElapsedTime = 1200, X = 3000, R = 10000 } } };
		var playback = new Playback { targetVehicleNode = ghost.vehicleGameObject.GetComponent<VehicleRecordNode> (), targetHeroNode = ghost.heroGameObject.GetComponent<HeroRecordNode> () };
		playback.SetReplay (replay);
		// Traces: 0.5 is before the first snapshot and shows it as is. 1.025 is a quarter of the
		// way from 1.0 to 1.1, giving x 1.25 and, turning the short 20 degrees through 360, 355.
		// 1.05 gives 1.5 and 0. 1.15 gives 2.5 and 10. 1.3 is past the 1200 length, so the replay
		// is over.
		playback.PlaybackFrame (time);
		Assert.Equal (over, playback.IsReplayOver ());
		if (x != null) {
			Assert.Equal (x.Value, Body (ghost).position.x, 3);
			// Compares the direction the body points instead of Euler values, so 0 and 360 degrees
			// count as equal.
			Assert.Equal (0f, Vector3.Angle (Quaternion.Euler (0, 0, angle.Value) * Vector3.right, Body (ghost).right), 1);
		}
	}

	[Fact]
	public void SpawnerBuildsTheCarWithItsDriverAndStripsGhosts ()
	{
		Player me = SetUpGameData ();
		SpawnHandler car = Spawn (me, new Vector3 (5, 1, 0), false);
		Transform body = Body (car);
		// Spawned at y 1, the vehicle's root ends up at y 3.75, with x kept at 5.
		Assert.Equal (new Vector3 (5, 3.75f, 0), car.vehicleGameObject.transform.position);
		Assert.Equal (2, body.GetComponents<WheelJoint2D> ().Length);
		Assert.Same (body, car.heroGameObject.transform.parent);
		// The driver hangs on the car body through a hinge joint on Belberen_body.
		Assert.Same (body.GetComponent<Rigidbody2D> (), car.heroGameObject.transform.Find ("Belberen_body").GetComponent<HingeJoint2D> ().connectedBody);
		var physics = car.vehicleGameObject.GetComponent<VehiclePhysics> ();
		Assert.Equal (new[] { 600f, 1200f, 1800f, 2400f }, physics.gearSpeeds);
		var tint = me.Outfit.ActiveTint.Color;
		// The three-value Color has alpha 1, so the driver's head takes the outfit's active tint
		// fully opaque.
		Assert.Equal (new Color ((float)tint.R, (float)tint.G, (float)tint.B), car.heroGameObject.transform.Find ("Belberen_head").GetComponent<SpriteRenderer> ().color);
		Assert.Same (Resources.Load<Sprite> ("Heroes/InGameBelberen/Bandanas/bandana_0"), car.heroGameObject.transform.Find ("Belberen_body/bandana").GetComponent<SpriteRenderer> ().sprite);

		var practiceGhost = ScriptableObject.CreateInstance<SpawnHandler> ();
		practiceGhost.isTransparent = true;
		practiceGhost.outfitDataObject = me.Outfit;
		practiceGhost.StoreLastSpawnPoint (Vector3.one, Quaternion.identity);
		// A player with no in-game bandana still gets a see-through, tinted driver.
		me.Stats.InGameBandanaSprite = null;
		GameObject ghost = practiceGhost.SpawnVehicleAtLastSpawnPoint (me);
		// isTransparent sets every sprite renderer in the spawned vehicle to alpha 0.5, the tinted
		// head included.
		Assert.All (ghost.GetComponentsInChildren<SpriteRenderer> (), r => Assert.Equal (0.5f, r.color.a));
		Assert.Equal (new Color ((float)tint.R, (float)tint.G, (float)tint.B, 0.5f), practiceGhost.heroGameObject.transform.Find ("Belberen_head").GetComponent<SpriteRenderer> ().color);
		practiceGhost.heroGameObject.GetComponent<HeroPhysics> ().ConvertToGhost (true);
		ghost.GetComponent<VehiclePhysics> ().ConvertToGhost (true, 20, "RivalCar");
		// The checks wait one frame, since anything removed through Object.Destroy is only gone at
		// the end of the frame.
		Engine.Frame ();
		Assert.Empty (ghost.GetComponentsInChildren<Rigidbody2D> ());
		Assert.Empty (ghost.GetComponentsInChildren<Collider2D> ());
		Assert.Empty (ghost.GetComponentsInChildren<HingeJoint2D> ());
		Assert.Null (ghost.GetComponent<VehicleControl> ());
		Assert.Null (ghost.GetComponent<VehiclePhysics> ());
		// The ghost is drawn on the RivalCar layer passed to ConvertToGhost, the flag pole's line
		// renderer included.
		Assert.All (ghost.GetComponentsInChildren<SpriteRenderer> (), r => Assert.Equal ("RivalCar", r.sortingLayerName));
		Assert.Equal ("RivalCar", ghost.GetComponentInChildren<FlagPole> ().lineRenderer.sortingLayerName);
		Assert.Empty (Engine.Exceptions);
	}

	[Fact]
	public void MenuSpawnerPosesAndRefereeActOnTheirObjects ()
	{
		Player me = SetUpGameData ();
		// With Score at 4500, both poses are expected to use bandana sprite 3.
		me.Stats.Score = 4500;
		PoseBelberen pose = null;
		LoserPoseBelberen loser = null;
		Engine.Build (() => {
			// The MenuVehicleSpawner places the car at the object tagged SpawnPoint, set here to
			// (2, 0, 0).
			new GameObject ("SpawnPoint").tag = "SpawnPoint";
			GameObject.FindGameObjectWithTag ("SpawnPoint").transform.position = new Vector3 (2, 0, 0);
			var cam = new GameObject ("Main Camera", typeof (Camera), typeof (FollowScript));
			cam.tag = "MainCamera";
			new GameObject ("Spawner", typeof (MenuVehicleSpawner));
			pose = new GameObject ("Pose", typeof (PoseBelberen)).GetComponent<PoseBelberen> ();
			loser = new GameObject ("Loser", typeof (LoserPoseBelberen)).GetComponent<LoserPoseBelberen> ();
			new GameObject ("Referee", typeof (Animator), typeof (RefereeBelberen));
		});
		Engine.Run (3);
		VehicleControl control = Object.FindObjectOfType<VehicleControl> ();
		// The menu car stands at the spawn point with its controls disabled and its idle engine
		// sound silent.
		Assert.Equal (new Vector3 (2, 0, 0), control.transform.position);
		Assert.False (control.enabled);
		// The camera's FollowScript targets the spawned car's first child.
		Assert.Same (control.transform.GetChild (0), Camera.main.GetComponent<FollowScript> ().target);
		Assert.False (control.GetComponentInChildren<EngineSoundController> ().idleAudioSource.isPlaying);

		pose.UpdateBelberen (me.Outfit, me);
		loser.UpdateBelberen (me.Outfit, me);
		var tint = me.Outfit.ActiveTint.Color;
		Assert.Equal (new Color ((float)tint.R, (float)tint.G, (float)tint.B), pose.head.color);
		Assert.Equal (pose.head.color, loser.body.color);
		Assert.Same (Resources.Load<Sprite> ("Heroes/PoseBelberen/Body/Bandanas/3"), pose.bandana.sprite);
		Assert.Same (Resources.Load<Sprite> ("Heroes/LoseBelberen/Bandanas/3"), loser.bandana.sprite);
		// The referee is only sent the car's trigger; the test needs just that no exception is
		// thrown.
		Engine.SendTrigger (GameObject.Find ("Referee"), "OnTriggerEnter2D", control.GetComponentInChildren<Collider2D> ());
		Assert.Empty (Engine.Exceptions);
	}

	/// <summary>
	/// Sends the message to the zone's own object with the other collider, as if the other had
	/// entered, stayed in or left the zone.
	/// </summary>
	static void Enter (Component zone, Collider2D other, string message = "OnTriggerEnter2D") { Engine.SendTrigger (zone.gameObject, message, other); }

	[Fact]
	public void ControlsZonesAndTriggersActOnTheCar ()
	{
		SpawnHandler car = Spawn (SetUpGameData (), new Vector3 (0, 1, 0), false);
		Transform body = Body (car);
		var rigidbody = body.GetComponent<Rigidbody2D> ();
		Collider2D carCollider = body.GetComponent<PolygonCollider2D> ();
		var physics = car.vehicleGameObject.GetComponent<VehiclePhysics> ();
		var control = car.vehicleGameObject.GetComponent<VehicleControl> ();
		WheelJoint2D rear = body.GetComponents<WheelJoint2D> () [0];
		control.UpdateUserInput (new InputState { gasDown = true });
		Engine.Frame ();
		// Gas drives the rear wheel at the negative of the current gear's speed.
		Assert.Equal (-physics.gearSpeeds [physics._currentGear], rear.motor.motorSpeed);
		Assert.True (rear.useMotor);
		control.UpdateUserInput (new InputState { brakeDown = true });
		Engine.Frame ();
		// Brake from standing turns the motor the other way at the same gear speed and sets the
		// car to reversing.
		Assert.Equal (physics.gearSpeeds [physics._currentGear], rear.motor.motorSpeed);
		Assert.True (physics._isReversing);

		var zone = Add<PhysicsZone> ("Water", Vector3.zero);
		zone.zoneDrag = 5;
		zone.zoneGravityScale = 0.2f;
		var water = zone.gameObject.AddComponent<WaterCollision> ();
		water.waterOverlay = Add<SpriteRenderer> ("Overlay", Vector3.zero).gameObject;
		zone.gameObject.AddComponent<ForceZone> ().zoneForce = Vector2.up;
		zone.gameObject.AddComponent<CatapultScript> ().catapultForce = Vector2.right;
		// The frame lets the water component hide its overlay before anything enters.
		Engine.Frame ();
		Assert.False (water.waterOverlay.GetComponent<Renderer> ().enabled);
		Enter (zone, carCollider);
		// Entering the zone applies its drag and gravity scale to the car's rigidbody, marks the
		// car submerged and shows the overlay.
		Assert.Equal (5f, rigidbody.drag);
		Assert.Equal (0.2f, rigidbody.gravityScale);
		Assert.True (physics.isSubmerged);
		Assert.True (water.waterOverlay.GetComponent<Renderer> ().enabled);
		Enter (zone, carCollider, "OnTriggerStay2D");
		Engine.Frame ();
		// Staying in the water for a frame starts the bubble emitter.
		Assert.True (physics.bubbleEmitter.isPlaying);
		Enter (zone, carCollider, "OnTriggerExit2D");
		// Leaving the zone puts gravity scale back to 1 and hides the overlay again.
		Assert.Equal (1f, rigidbody.gravityScale);
		Assert.False (physics.isSubmerged);
		Assert.False (water.waterOverlay.GetComponent<Renderer> ().enabled);

		var spring = Add<HingeJoint2D> ("Spring", Vector3.zero).gameObject.AddComponent<SpringTrigger> ();
		spring.spring = new GameObject ("Coil");
		Engine.Frame ();
		Enter (spring, carCollider);
		Assert.True (spring.GetComponent<HingeJoint2D> ().enabled);
		// Each entry flips the spring's hinge: the first enables it and the second disables it.
		Enter (spring, carCollider);
		Assert.False (spring.GetComponent<HingeJoint2D> ().enabled);
		spring.transform.position = new Vector3 (0, 7.5f, 0);
		Engine.Frame ();
		// With the spring raised to y 7.5, the coil's local y scale works out to 1 after a frame.
		Assert.Equal (1f, spring.spring.transform.localScale.y, 3);

		ColliderToggle toggle = null;
		// Built through Engine.Build; afterwards the toggled collider starts disabled and is
		// enabled by the car entering.
		Engine.Build (() => {
			toggle = Add<BoxCollider2D> ("Toggle", Vector3.zero).gameObject.AddComponent<ColliderToggle> ();
			toggle.colliders = new Collider2D[] { toggle.GetComponent<BoxCollider2D> () };
			toggle.enableOnEnter = true;
		});
		Assert.False (toggle.colliders [0].enabled);
		Enter (toggle, carCollider);
		Assert.True (toggle.colliders [0].enabled);
		var enabler = Add<PolygonCollider2D> ("Enabler", Vector3.zero).gameObject.AddComponent<CollisionEnabler> ();
		var disabler = Add<PolygonCollider2D> ("Disabler", Vector3.zero).gameObject.AddComponent<CollisionDisabler> ();
		Engine.Run (2);
		// After two frames the enabler has turned its own collider off; a Player-tagged collider
		// staying inside turns it on, while the disabler turns its own off.
		Assert.False (enabler.GetComponent<PolygonCollider2D> ().enabled);
		var player = Add<BoxCollider2D> ("Player", Vector3.zero);
		player.tag = "Player";
		Enter (enabler, player, "OnTriggerStay2D");
		Enter (disabler, player, "OnTriggerStay2D");
		Assert.True (enabler.GetComponent<PolygonCollider2D> ().enabled);
		Assert.False (disabler.GetComponent<PolygonCollider2D> ().enabled);

		var checkpoint = Add<BoxCollider2D> ("Checkpoint", new Vector3 (40, 2, 0));
		checkpoint.tag = "Respawn";
		var finish = Add<BoxCollider2D> ("Finish", Vector3.zero);
		finish.tag = "Finish";
		// Sent to the car body with the checkpoint and finish colliders as the other object, the
		// reverse of the zone triggers above.
		Enter (body, checkpoint);
		Enter (body, finish);
		var follower = Add<RotationMultiplier> ("Follower", Vector3.zero);
		follower.gameObject.AddComponent<LineFollower> ();
		follower.rotationScale = 0.5f;
		follower.bodyToFollow = body;
		Transform strut = body.Find ("Wheel0/Strut");
		// The strut is a child of the body, so turning the body 40 degrees should add 40 to the
		// strut's world angle.
		float strutAngle = strut.eulerAngles.z;
		body.rotation = Quaternion.Euler (0, 0, 40);
		Engine.Run (2);
		Assert.Equal (new Vector3 (40, 2, 0), physics.GetLastCheckpointPosition ());
		// checkpoint == null uses Unity's overloaded equality, which is true for a destroyed
		// object; Assert.Null would still see the live C# reference.
		Assert.True (checkpoint == null);
		Assert.True (physics.GetReachedEnd ());
		Assert.Equal (strutAngle + 40f, strut.eulerAngles.z, 2);
		// Compares quaternion z components rather than angles: the follower's rotation z is
		// expected to be half the body's.
		Assert.Equal (body.rotation.z * 0.5f, follower.transform.rotation.z, 4);
		VehicleFlag flag = body.GetComponentInChildren<VehicleFlag> ();
		flag.RemoveFlag ();
		Assert.False (flag.gameObject.activeSelf);
		Assert.Empty (Engine.Exceptions);
	}

	// Gas on a steep climb drives on, a brake after coasting holds the wheels again, and a car upright after a loop is not stuck tilting.
	[Fact]
	public void CarClimbsBrakesAfterCoastingAndIsUprightAfterALoop ()
	{
		SpawnHandler car = Spawn (SetUpGameData (), new Vector3 (0, 1, 0), false);
		var rigidbody = Body (car).GetComponent<Rigidbody2D> ();
		var physics = car.vehicleGameObject.GetComponent<VehiclePhysics> ();
		var control = car.vehicleGameObject.GetComponent<VehicleControl> ();
		WheelJoint2D rear = Body (car).GetComponents<WheelJoint2D> () [0];
		// An upward velocity stands in for a steep climb; with gas held, the motor still runs
		// forward at gear speed.
		rigidbody.velocity = new Vector2 (0.5f, 3f);
		control.UpdateUserInput (new InputState { gasDown = true });
		Engine.Frame ();
		Assert.Equal (-physics.gearSpeeds [physics._currentGear], rear.motor.motorSpeed);

		control.UpdateUserInput (new InputState ());
		Engine.Frame ();
		// Releasing all input turns the rear motor off so the car coasts.
		Assert.False (rear.useMotor);
		rigidbody.velocity = new Vector2 (5f, 0f);
		control.UpdateUserInput (new InputState { brakeDown = true });
		Engine.Frame ();
		// Braking while rolling forward at 5 sets the motor speed to 0 with the motor on, which
		// holds the wheels.
		Assert.Equal (0f, rear.motor.motorSpeed);
		Assert.True (rear.useMotor);

		// A rotation of 360 degrees, as left after a loop, must be read as upright after 70
		// frames, not as stuck tilting.
		rigidbody.rotation = 360f;
		Engine.Run (70);
		Assert.False (physics.IsPlayerStuckTilting ());
	}

	static T Add<T> (string name, Vector3 at) where T : Component
	{
		// The component is added while the object is created and then positioned, so any Awake
		// runs before the position is set.
		var go = new GameObject (name, typeof (T));
		go.transform.position = at;
		return go.GetComponent<T> ();
	}

	[Fact]
	public void CameraSoundAndSceneryFollowTheirRules ()
	{
		Transform body = Body (Spawn (SetUpGameData (), new Vector3 (0, 1, 0), false));
		// The camera starts below the car, at y -5, so the follow can be seen moving up toward the
		// car.
		var cam = Add<Camera> ("Main Camera", new Vector3 (0, -5, -10));
		cam.gameObject.AddComponent<CameraFollowScript> ().target = body;
		cam.gameObject.AddComponent<CameraCulling> ();
		var tag = Add<FollowScript> ("Tag", Vector3.zero);
		tag.target = body;
		tag.followPosition = true;
		tag.yOffset = 2;
		var traffic = Add<TrafficSpawner> ("Traffic", new Vector3 (0, 3, 0));
		traffic.vehicleSprites = new[] { Resources.Load<Sprite> ("Traffic/car") };
		traffic.maxVehicles = 2;
		traffic.spawnRate = 0.1f;
		// A zero random difference and a 0.1 spawn rate give spawns on a steady interval, up to
		// maxVehicles.
		traffic.spawnRateRandomDiff = 0;
		traffic.speed = 6;
		var repeater = Add<TrackRepeater> ("Repeater", Vector3.zero);
		repeater.target = body;
		repeater.repeatingObjects = Enumerable.Range (0, 3).Select (i => new GameObject ("Track" + i).transform).ToList ();
		var gull = Add<IdleSeagull> ("Gull", new Vector3 (7, 1, 0));
		gull.gameObject.AddComponent<SpriteRenderer> ().sortingOrder = 4;
		// Registers a builder under the same path that the next line loads with Resources.Load.
		Engine.AddPrefab ("Scenery/FlyingGull", () => new GameObject ("FlyingGull", typeof (SpriteRenderer), typeof (Seagull)));
		gull.flyingSeagullPrefab = Resources.Load<GameObject> ("Scenery/FlyingGull");
		gull.flySpeed = 3;
		var cloud = Add<CloudMove> ("Cloud", Vector3.zero);
		var boat = Add<BoatRocker> ("Boat", new Vector3 (0, 2, 0));
		boat.bouyHeight = 1;
		var whale = Add<WhaleScript> ("Whale", Vector3.zero);
		whale.waitInterval = 0.1f;
		whale.effectInterval = 1f;
		whale.currentEmitter = Add<ParticleSystem> ("Spout", Vector3.zero);
		Add<JumpingFishController> ("Fish", Vector3.zero).animator = Add<Animator> ("FishBody", Vector3.zero);
		Add<SpriteRenderer> ("Backdrop", Vector3.zero).transform.SetParent (cam.transform);
		cam.transform.Find ("Backdrop").gameObject.AddComponent<ParallaxTexture> ().speed = 5;
		var sound = Object.Instantiate (Resources.Load<GameObject> ("Prefabs/EngineSoundModel")).GetComponent<EngineSoundController> ();
		Engine.Run (12);
		// After 12 frames the camera has moved up from -5 but not yet reached the car body.
		Assert.True (cam.transform.position.y > -5 && cam.transform.position.y < body.position.y);
		Assert.NotEqual (0, cam.cullingMask & (1 << LayerMask.NameToLayer ("Underwater")));
		Assert.Equal (body.position.y + 2, tag.transform.position.y, 3);
		GameObject[] cars = GameObject.FindGameObjectsWithTag ("Traffic");
		Assert.Equal (2, cars.Length);
		Assert.True (cars [0].transform.position.x > 0);
		// Leaving the spawner's trigger removes the traffic car, checked after the next frame.
		Engine.SendTrigger (traffic.gameObject, "OnTriggerExit2D", cars [0].GetComponent<Collider2D> ());
		sound.setRPM (0.1f);
		Engine.Frame ();
		Assert.True (cars [0] == null);
		Assert.True (whale.currentEmitter.isPlaying);
		// 13 frames have passed (12 plus 1), and the cloud has moved left 5 units per second over
		// 13 sixtieths of a second.
		Assert.Equal (-5f * 13 / 60, cloud.transform.position.x, 3);
		float t = Time.timeSinceLevelLoad;
		// The boat bobs around y 2 with a sine of twice the level time and rocks by up to 5
		// degrees with a sine of that time.
		Assert.Equal (2 + Mathf.Sin (2 * t), boat.transform.position.y, 3);
		Assert.Equal (5 * Mathf.Sin (t), Vector3.Angle (Vector3.right, boat.transform.right), 2);

		body.position = new Vector3 (40, 20, 0);
		cam.transform.position = new Vector3 (0, 5, -10);
		Engine.SendTrigger (gull.gameObject, "OnTriggerEnter2D", body.GetComponent<Collider2D> ());
		// With the car at x 40 and the camera raised to y 5, the Underwater layer drops out of the
		// culling mask, and the repeater has moved Track0 last, to x 117.
		Engine.Run (60);
		Assert.Equal (0, cam.cullingMask & (1 << LayerMask.NameToLayer ("Underwater")));
		Assert.Equal (new Vector3 (117, 0, 0), repeater.repeatingObjects [2].position);
		Assert.Equal ("Track0", repeater.repeatingObjects [2].name);
		Seagull flying = Object.FindObjectOfType<Seagull> ();
		Assert.Equal (3f, flying.speed);
		// The idle gull is replaced by the flying prefab, which takes its flySpeed and sorting
		// order.
		Assert.Equal (4, flying.GetComponent<SpriteRenderer> ().sortingOrder);
		Assert.Null (GameObject.Find ("Gull"));
		// At RPM 0.1 the rev audio settles at volume 0.8 and the idle audio at 0.
		Assert.Equal (0.8f, sound.revAudioSource.volume, 2);
		Assert.Equal (0f, sound.idleAudioSource.volume, 2);
		Assert.Empty (Engine.Exceptions);
	}

	[Fact]
	public void TriggersParticlesTagsAndHintsActOnTheCar ()
	{
		Transform body = Body (Spawn (SetUpGameData (), new Vector3 (0, 1, 0), false));
		Collider2D carCollider = body.GetComponent<Collider2D> ();
		var dust = Add<ParticleTrigger> ("Dust", Vector3.zero);
		dust.particleSystems = new[] { Add<ParticleSystem> ("DustFx", Vector3.zero) };
		var splash = Add<ParticleEffectOnEnterZone> ("Splash", Vector3.zero);
		splash.initialSplashParticleSystem = Add<ParticleSystem> ("SplashFx", Vector3.zero);
		Add<ParticleSystem> ("Sorted", Vector3.zero).gameObject.AddComponent<ParticleSorting> ().SortingLayer = "Foreground";
		Add<SpriteRenderer> ("Layered", Vector3.zero).gameObject.AddComponent<SortingLayer> ().orderInLayer = 7;
		var eye = Add<LookAtPlayerScript> ("Eye", new Vector3 (0, 10, 0));
		eye.pupil = new GameObject ("Pupil");
		eye.distance = 0.5f;
		ObjectToggleScript toggle = null;
		Engine.Build (() => {
			toggle = Add<ObjectToggleScript> ("Toggle", Vector3.zero);
			toggle.objects = new[] { new GameObject ("Lights") };
			toggle.enableOnEnter = true;
		});
		new GameObject ("HUD").tag = "HUD";
		var message = Add<MessageTrigger> ("Hint", Vector3.zero);
		message.messageCanvas = Add<Canvas> ("HintCanvas", Vector3.zero);
		message.turnOffHud = true;
		message.stopTimeWhileShown = true;
		var timed = Add<TimedMessageTrigger> ("TimedHint", Vector3.zero);
		timed.messageCanvas = Add<Canvas> ("TimedCanvas", Vector3.zero);
		timed.messageCanvas.gameObject.SetActive (false);
		var rival = Object.Instantiate (Resources.Load<GameObject> ("GUI/RivalTag")).GetComponent<RivalTagController> ();
		rival.rivalTransform = body;
		rival.tagMoveDistance = 2;
		rival.maxSpeed = 10;
		// One frame lets the new components start before any trigger is sent.
		Engine.Frame ();
		foreach (var zone in new Component[] { dust, splash, toggle }) {
			Engine.SendTrigger (zone.gameObject, "OnTriggerEnter2D", carCollider);
		}
		Engine.SendTrigger (eye.gameObject, "OnTriggerStay2D", carCollider);
		Assert.True (dust.particleSystems [0].isPlaying);
		Assert.Equal (body.position, splash.initialSplashParticleSystem.transform.position);
		Assert.True (splash.initialSplashParticleSystem.isPlaying);
		Assert.Equal ("Foreground", GameObject.Find ("Sorted").GetComponent<Renderer> ().sortingLayerName);
		Assert.Equal (7, GameObject.Find ("Layered").GetComponent<Renderer> ().sortingOrder);
		// The pupil sits 0.5 units from the eye, toward the car below it.
		Assert.Equal (0.5f, Vector3.Distance (eye.transform.position, eye.pupil.transform.position), 3);
		Assert.True (eye.pupil.transform.position.y < 10);
		Assert.True (toggle.objects [0].activeSelf);
		body.position += Vector3.right;
		Engine.Frame ();
		// After the car body moves 1 unit right and a frame passes, the rival tag's local x is -2.
		Assert.Equal (-2f, rival.rivalTag.rectTransform.localPosition.x, 3);

		Engine.SendTrigger (message.gameObject, "OnTriggerEnter2D", carCollider);
		Engine.Run (3);
		Assert.True (message.messageCanvas.gameObject.activeSelf);
		// FindGameObjectWithTag finds only active objects, so null here means the hint has turned
		// the HUD off.
		Assert.Null (GameObject.FindGameObjectWithTag ("HUD"));
		// While the hint is shown, time runs slower than normal.
		Assert.True (Time.timeScale < 1f);
		message.HideMessage ();
		Engine.Run (10);
		Assert.Equal (1f, Time.timeScale);
		// Hiding the hint restores time and the HUD and deactivates the hint's own trigger object.
		Assert.False (message.gameObject.activeSelf);
		Assert.NotNull (GameObject.FindGameObjectWithTag ("HUD"));
		Assert.False (timed.messageCanvas.gameObject.activeSelf);
		Engine.Run (360);
		// The timed hint's canvas starts hidden and is shown by itself after 360 more frames.
		Assert.True (timed.messageCanvas.gameObject.activeSelf);
		Assert.Empty (Engine.Exceptions);
	}
}
