/*
 * Plays whole races through the game's scenes against the server handler: the tutorial race, a
 * challenge from countdown to results, pause and quit, the results and bragging screens and the
 * level-up reward, then single rules for respawn, matched races, surface grip and the gearbox.
 * Server state is built first with Racer, Challenge and Accepted. StartAs then saves a signed-in
 * player and boots to MenuScene, Play opens the race through the navigation and returns once the
 * countdown enables the controls, and CrossFinish sends the finish trigger straight to the car
 * body. Results waits until the results screen shows the submitted outcome or its main-menu
 * button.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jalrivik.Belberen;
using Jalrivik.Belberen.Garage;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Item;
using Jalrivik.Belberen.Player;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The tutorial race, the race core, pause and quit, the results screen, the bragging
/// screen and the level-up reward, from the start's scenes against the server stand-in.
/// </summary>
public class RaceJobTests : GameTest
{
	/// <summary>An account that owns its first car, as the onboarding leaves it.</summary>
	Player Racer (string name)
	{
		// Buys the first vehicle the server lists for the account, then fetches the player again
		// so the returned object owns it.
		Player p = Server.Handler.CreateAccount (name + "@example.com", "secret", name);
		Server.Handler.purchaseItem (Server.Handler.getItems (ItemClass.VEHICLE, p.Id).First (), p.Id);
		return Server.Handler.getPlayer (p.Id);
	}

	/// <summary>Starts the program as a player an earlier start left signed in, up to the menu.</summary>
	void StartAs (Player player)
	{
		GameData data = GameData.SharedData ();
		data.UpdateConfig (Server.Handler.getConfig (new ConfigRequest ()));
		data.localPlayer = player;
		data.SaveGameToDisk ();
		// Logs in with the profile's user name and the password Racer set, and stores the token as
		// a signed-in start would have.
		GameData.SetAuthenticationToken (Server.Handler.login (player.Profile.UserName, "secret").OauthToken);
		GameData.SetCompletedTutorial (true);
		// Reset and re-register so that MainScene boots from the saved state on its way to
		// MenuScene.
		Engine.Reset ();
		GameScenes.Register ();
		SceneManager.LoadScene ("MainScene");
		RunUntil (() => ActiveScene () == "MenuScene", "MenuScene");
	}

	/// <summary>Alice has challenged Bob; the race as the server gives it to its player.</summary>
	Race Challenge (Player alice, Player bob)
	{
		Server.Handler.MakeFriends (alice.Id, bob.Id);
		return Server.Handler.generateChallenge (alice.Id, bob.Id);
	}

	/// <summary>Bob's side of a challenge Alice has already driven in a minute.</summary>
	Race Accepted (Player alice, Player bob)
	{
		Race race = Challenge (alice, bob);
		// The challenger's replay: Length and the last frame's ElapsedTime are both 60000, the
		// minute named in the summary, moving from x 0 to 310000 at height 2750; Track, Vehicle
		// and Outfit come from the race and the challenger.
		Server.Handler.submitReplay (alice.Id, race.Id, new Replay { PlayerId = alice.Id, ScalingFactor = 1000, Length = 60000, Track = race.Track, Vehicle = alice.Vehicle, Outfit = alice.Outfit, Frames = new List<Frame> { new Frame { Y = 2750 }, new Frame { ElapsedTime = 60000, X = 310000, Y = 2750 } } });
		Server.Handler.getPendingChallenges (bob.Id);
		return Server.Handler.acceptChallenge (bob.Id, race.Id);
	}

	static HUDLayer Hud ()
	{
		return Object.FindObjectOfType<HUDLayer> ();
	}

	static VehiclePhysics PlayerCar ()
	{
		// Single fails unless exactly one VehiclePhysics exists; ghosts carry none, so this is the
		// player's car.
		return Object.FindObjectsOfType<VehiclePhysics> ().Single ();
	}

	/// <summary>Opens the race through the navigation and waits out the countdown.</summary>
	RaceController Play (Race race)
	{
		NavigationController.SharedController ().PlayRace (race);
		RunUntil (() => Object.FindObjectOfType<RaceController> () != null && Hud () != null, "the race");
		// The countdown is over once the controls are enabled; only then is the controller
		// returned.
		RunUntil (() => Object.FindObjectOfType<RaceController> ().controlsEnabled, "the countdown");
		return Object.FindObjectOfType<RaceController> ();
	}

	/// <summary>What the physics engine would do: the car reaches the finish line and slows under the brake.</summary>
	static void CrossFinish ()
	{
		Rigidbody2D body = PlayerCar ().GetVehicleBody ();
		// Sends OnTriggerEnter2D to the car body with the collider tagged Finish, then leaves the
		// car rolling slowly at 0.5 forward.
		Engine.SendTrigger (body.gameObject, "OnTriggerEnter2D", GameObject.FindGameObjectWithTag ("Finish").GetComponent<Collider2D> ());
		body.velocity = new Vector2 (0.5f, 0f);
	}

	/// <summary>Bob drives Alice's challenge in about a second (her run took a minute) and sees his results.</summary>
	GameEndViewController BobWins (Player alice, Player bob)
	{
		Race race = Accepted (alice, bob);
		StartAs (bob);
		Play (race);
		// Thirty frames of driving after the countdown before the finish; the challenger's replay
		// lasted 60000.
		Engine.Run (30);
		CrossFinish ();
		return Results ();
	}

	GameEndViewController Results ()
	{
		RunUntil (() => Object.FindObjectOfType<GameEndViewController> () != null, "RaceEndScene");
		GameEndViewController results = Object.FindObjectOfType<GameEndViewController> ();
		// The title leaves "Please wait!" once the submission is answered; a failed submit shows
		// the main-menu button instead.
		RunUntil (() => results.titleLabel.text != "Please wait!" || results.mainMenuButton.gameObject.activeSelf, "the submitted race");
		return results;
	}

	[Fact]
	public void TutorialRaceShowsItsMessagesAndEndsInTheNewPlayerWizard ()
	{
		SceneManager.LoadScene ("MainScene");
		RunUntil (() => ActiveScene () == "LoginScene", "LoginScene");
		Object.FindObjectOfType<LoginViewController> ().DidPressNewUserButton ();
		RunUntil (() => ActiveScene () == "LofotenTutorialTrack" && Hud () != null, "the tutorial track");

		HUDLayer hud = Hud ();
		Player player = GameData.SharedData ().localPlayer;
		Assert.Equal (GameData.TutorialVehicle ().BodySprite.Path, player.Vehicle.BodySprite.Path);
		// The player's car carries a VehicleRecordNode too, hence minus one: three ghosts, which
		// are the record nodes without VehiclePhysics.
		Assert.Equal (3, Object.FindObjectsOfType<VehicleRecordNode> ().Length - 1);
		Assert.False (hud.quitRaceButton.gameObject.activeSelf);

		// Standing still, the first hint shows after six seconds; the second at its trigger.
		TimedMessageTrigger first = Object.FindObjectOfType<TimedMessageTrigger> ();
		MessageTrigger second = Object.FindObjectOfType<MessageTrigger> ();
		// At 60 frames a second, 300 frames are five seconds, which is before the six-second hint.
		Engine.Run (5 * 60);
		Assert.False (first.messageCanvas.gameObject.activeSelf);
		Engine.Run (60);
		Assert.True (first.messageCanvas.gameObject.activeSelf);
		// The canvas's third child holds the button that closes the hint.
		first.messageCanvas.transform.GetChild (2).GetComponent<UnityEngine.UI.Button> ().onClick.Invoke ();
		Assert.False (first.messageCanvas.gameObject.activeSelf);
		Engine.SendTrigger (second.gameObject, "OnTriggerEnter2D", PlayerCar ().GetVehicleBody ().GetComponent<Collider2D> ());
		Assert.True (second.messageCanvas.gameObject.activeSelf);

		// The ghosts drive their recorded runs.
		Assert.All (Object.FindObjectsOfType<VehicleRecordNode> ().Where (n => n.GetComponent<VehiclePhysics> () == null), n => Assert.True (n.body.transform.position.x > 10f));

		CrossFinish ();
		RunUntil (() => Object.FindObjectOfType<NewPlayerSignupController> () != null, "NewPlayerWizard");
		Assert.Equal ("NewPlayerWizard", NavigationController.SharedController ().TopEntry ().sceneName);
		// The HUD is hidden once the wizard is on top.
		Assert.False (hud.gameObject.activeSelf);
	}

	[Fact]
	public void ChallengeRaceCountsDownTakesTheControlsAndEndsInTheResults ()
	{
		Player alice = Racer ("Alice"), bob = Racer ("Bob");
		Race race = Accepted (alice, bob);
		StartAs (bob);
		NavigationController.SharedController ().PlayRace (race);
		RunUntil (() => Hud () != null, "the race");
		// Two frames after the HUD appears, the countdown still reads 3 and the controls are off.
		Engine.Run (2);
		HUDLayer hud = Hud ();
		RaceController controller = Object.FindObjectOfType<RaceController> ();
		Assert.Equal ("3", hud.countdownText.text);
		// Bob's car is built from the config; Alice's run is his ghost.
		Assert.Equal (GameData.SharedData ().baseVehicleConfig.Gears.Select (g => (float)g.Speed), PlayerCar ().gearSpeeds);
		Assert.Equal (2, Object.FindObjectsOfType<VehicleRecordNode> ().Length);
		Assert.False (controller.controlsEnabled);

		RunUntil (() => controller.controlsEnabled, "the countdown");
		Assert.Equal ("GO BELBEREN!", hud.countdownText.text);
		// The first WheelJoint2D on the body: gas turns its motor negative, and the brake turns it
		// positive.
		WheelJoint2D rear = PlayerCar ().GetVehicleBody ().GetComponents<WheelJoint2D> () [0];
		hud.GasDown ();
		Engine.Run (2);
		Assert.True (PlayerCar ()._isAccelerating);
		Assert.True (rear.motor.motorSpeed < 0f);
		hud.GasUp ();
		hud.BrakeDown ();
		Engine.Run (2);
		Assert.True (rear.motor.motorSpeed > 0f);
		hud.BrakeUp ();
		Engine.Run (60);
		// After 64 frames of driving, the first six characters of the clock show one second.
		Assert.Equal ("00:01:", hud.raceTimeText.text.Substring (0, 6));
		Assert.False (hud.countdownText.gameObject.activeSelf);

		CrossFinish ();
		RunUntil (() => ActiveScene () == "RaceEndScene", "RaceEndScene");
		Race ended = NavigationController.SharedController ().TopEntry ().raceData;
		Replay run = ended.Results.Single (r => r.Player.Id == bob.Id).Replay;
		// 2 + 2 + 60 frames after the countdown make just over a second, so the replay length
		// lands between 1000 and 1200.
		Assert.InRange (run.Length, 1000, 1200);
		Assert.NotEmpty (run.Frames);
		Assert.Equal (bob.Vehicle.BodySprite.Path, run.Vehicle.BodySprite.Path);
	}

	[Fact]
	public void PauseResumesThroughTheCountdownAndQuitReportsTheQuitToTheServer ()
	{
		Player alice = Racer ("Alice"), bob = Racer ("Bob");
		StartAs (alice);
		Race race = Challenge (alice, bob);
		RaceController controller = Play (race);
		HUDLayer hud = Hud ();

		hud.PauseButtonTapped ();
		Assert.True (hud.pauseGUI.activeSelf);
		// A time scale of 0 stops the race clock, so 30 frames leave GetGameTime unchanged.
		Assert.Equal (0f, Time.timeScale);
		float raceTime = controller.GetGameTime ();
		Engine.Run (30);
		Assert.Equal (raceTime, controller.GetGameTime ());
		hud.ResumeButtonTapped ();
		Engine.Run (2);
		// During the resume countdown a tap on pause does nothing: the pause screen stays hidden
		// and the controls stay off until the countdown ends.
		hud.PauseButtonTapped ();
		Assert.False (hud.pauseGUI.activeSelf);
		Assert.Equal ("3", hud.countdownText.text);
		Assert.False (controller.controlsEnabled);
		RunUntil (() => controller.controlsEnabled, "the resume countdown");
		Assert.Equal (1f, Time.timeScale);

		// Leaving the app pauses the race the same way; coming back counts down again.
		Engine.ApplicationPause (true);
		Assert.True (hud.pauseGUI.activeSelf);
		Engine.ApplicationPause (false);
		Assert.False (hud.pauseGUI.activeSelf);
		RunUntil (() => controller.controlsEnabled, "the countdown after the app returns");

		hud.PauseButtonTapped ();
		hud.QuitButtonTapped ();
		GameEndViewController results = Results ();
		Assert.Equal ("Race quit", results.titleLabel.text);
		Assert.Equal (ChallengeState.PLAYER1_QUIT_CHALLENGE_STATE, NavigationController.SharedController ().TopEntry ().raceData.ChallengeState);
		Assert.Equal (new[] { "Quit" }, Object.FindObjectsOfType<PlayerRaceResultCell> ().Where (c => c.usernameText.text == "Alice").Select (c => c.positionText.text));
		// After a quit, time runs at normal speed again and the request queue is left unpaused.
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Object.FindObjectOfType<LocalRequestQueueHandler> ().IsPaused);
		// No recorded exception may come from the results screen.
		Assert.DoesNotContain (Engine.Exceptions, e => e.StackTrace.Contains ("GameEndViewController"));
	}

	[Fact]
	public void ResultsScreenSubmitsTheRunShowsTheAwardsAndUpdatesThePlayer ()
	{
		Player alice = Racer ("Alice"), bob = Racer ("Bob");
		GameEndViewController results = BobWins (alice, bob);

		Assert.Equal ("You won!", results.titleLabel.text);
		// Each label pairs a total with its change, e.g. a score of 50 after +50, and level text 1
		// with +40.
		Assert.Equal ("50 (+50)", results.scoreLabel.text);
		Assert.Equal ("+ 100", results.currencyAwardLabel.text);
		Assert.Equal ("1 (+40)", results.levelText.text);
		GameData data = GameData.SharedData ();
		// The player is fetched again after the race; the check waits until the bank has grown by
		// the 100 award, the history exists and no challenge is pending.
		RunUntil (() => data.localPlayer.Bank.SoftCurrency == bob.Bank.SoftCurrency + 100 && data.challengeHistory != null && data.pendingChallenges.Count == 0, "the updated player and lists");
		Assert.Equal (ChallengeState.FINISHED_CHALLENGE_STATE, data.challengeHistory.Single ().ChallengeState);

		// Past the bragging screen, the list ranks the runs.
		Object.FindObjectOfType<BraggingViewController> ().GoToScoreScreen ();
		// Sorting by position text makes the check independent of the order of the cells in the
		// scene.
		Assert.Equal (new[] { "1st Bob", "2nd Alice" }, Object.FindObjectsOfType<PlayerRaceResultCell> ().OrderBy (c => c.positionText.text).Select (c => c.positionText.text + " " + c.usernameText.text));
		results.PlayAgainButtonPressed ();
		RunUntil (() => ActiveScene () == "MenuScene", "MenuScene");
	}

	[Fact]
	public void SubmitThatCannotReachTheServerShowsItsTextAndTheWayToTheMenu ()
	{
		Player alice = Racer ("Alice"), bob = Racer ("Bob");
		StartAs (alice);
		Play (Challenge (alice, bob));
		// Stopping the server after the race has opened makes the submit at the finish fail.
		Server.Dispose ();
		CrossFinish ();
		GameEndViewController results = Results ();

		// 240 frames, four seconds, give the failed submit time to report.
		Engine.Run (4 * 60);
		Assert.Equal ("Cannot submit gameplay at the moment, will retry later", results.statusLabel.text);
		Assert.True (results.mainMenuButton.gameObject.activeSelf);
		Assert.False (results.replayButton.gameObject.activeSelf);
		results.MainMenuButtonPressed ();
		RunUntil (() => ActiveScene () == "MenuScene", "MenuScene");
	}

	[Fact]
	public void FinishedChallengeShowsTheBraggingScreenAndSharesItsScreenshot ()
	{
		Player alice = Racer ("Alice"), bob = Racer ("Bob");
		GameEndViewController results = BobWins (alice, bob);
		RunUntil (() => Object.FindObjectOfType<BraggingViewController> () != null, "BraggingScreen");
		BraggingViewController bragging = Object.FindObjectOfType<BraggingViewController> ();
		Engine.Run (2);

		// While the bragging screen is up, the results canvas is hidden and the bragging scenery
		// is loaded.
		Assert.False (results.mainCanvas.activeSelf);
		Assert.NotNull (GameObject.Find ("BraggingSceneScenery"));
		Assert.Equal ("You won!", bragging.guiTauntText.text);
		// Two CarBody-tagged objects at the root: the two cars shown.
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("CarBody").Count (car => car.transform.parent == null));

		bragging.Share ();
		// The last recorded shareImageWithText call on AndroidJavaObject: argument 2 is the
		// screenshot path under the temporary cache, and argument 3 is the message.
		AndroidJavaCall share = AndroidJavaObject.Calls.Last (c => c.Method == "shareImageWithText");
		string shot = (string)share.Args [2];
		Assert.StartsWith (Application.temporaryCachePath, shot);
		Assert.True (new FileInfo (shot).Length > 0);
		Assert.Equal ("Check out this challenge in Belberen!", share.Args [3]);

		bragging.GoToScoreScreen ();
		Engine.Run (1);
		Assert.True (results.mainCanvas.activeSelf);
		Assert.Null (GameObject.Find ("BraggingScreenScenery"));
		Assert.Null (Object.FindObjectOfType<BraggingViewController> ());
		// Leaving the bragging screen removes its cars.
		Assert.Empty (GameObject.FindGameObjectsWithTag ("CarBody"));
	}

	[Fact]
	public void LevelUpAfterTheResultsShowsWhatTheNewLevelUnlocks ()
	{
		Player alice = Racer ("Alice"), bob = Racer ("Bob");
		// Sets the challenged player's progress so that this win's award lifts the level to 2,
		// then fetches the player so the race starts from that state.
		Server.Handler.SetProgress (bob.Id, 1, 0, 60);
		bob = Server.Handler.getPlayer (bob.Id);
		BobWins (alice, bob);
		// The player looks at the bragging screen while the game fetches the player again.
		RunUntil (() => GameData.SharedData ().localPlayer.Stats.Level == 2 && Object.FindObjectOfType<BraggingViewController> () != null, "BraggingScreen");
		Object.FindObjectOfType<BraggingViewController> ().GoToScoreScreen ();
		RunUntil (() => Object.FindObjectsOfType<UnlockedItemPanelController> ().Length > 0, "the unlocked items");

		LevelUpViewController levelUp = Object.FindObjectOfType<LevelUpViewController> ();
		Assert.Equal ("2", levelUp.userLevelLabel.text);
		Assert.Equal ("You have leveled up! ", levelUp.titleLabel.text);
		Assert.Equal ("Continue", levelUp.actionButtonLabel.text);
		// Each panel's title is joined with its currency text and sorted, so panel order does not
		// matter.
		Assert.Equal (new[] { "200", "Blue", "Flames", "Mud tyres" }, Object.FindObjectsOfType<UnlockedItemPanelController> ().Select (p => p.itemTitleLabel.text + p.currencyLabel.text).OrderBy (t => t));
	}

	// ---- the rules the race rests on ----

	[Fact]
	public void CarStuckOnItsSideRespawnsAtTheLastCheckpointAndRacesOnToTheResults ()
	{
		Player alice = Racer ("Alice"), bob = Racer ("Bob");
		StartAs (alice);
		Play (Challenge (alice, bob));
		VehiclePhysics stuck = PlayerCar ();
		Rigidbody2D body = stuck.GetVehicleBody ();
		// Entering the Respawn trigger records a checkpoint; a 90-degree turn leaves the car on
		// its side.
		Engine.SendTrigger (body.gameObject, "OnTriggerEnter2D", GameObject.FindGameObjectWithTag ("Respawn").GetComponent<Collider2D> ());
		body.transform.rotation = Quaternion.Euler (0f, 0f, 90f);
		Engine.Run (50);
		Assert.Same (stuck, PlayerCar ());

		// The car is still there after 50 frames; 20 more frames on its side replace it with a new
		// car at x 150.
		Engine.Run (20);
		Assert.True (stuck == null);
		Assert.Equal (150f, PlayerCar ().transform.position.x);
		CrossFinish ();
		Results ();
		// Bob has not raced the challenge yet: his result, with no time, goes after Alice's.
		Assert.Equal (new[] { "1st Alice", "2nd Bob N/A" }, Object.FindObjectsOfType<PlayerRaceResultCell> ().Select (c => c.positionText.text + " " + c.usernameText.text + (c.timeText.text == "N/A" ? " N/A" : "")).OrderBy (t => t));
	}

	// A matched race's run replaces the player's result, or is added when the race has none.
	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void MatchedRaceEndsWithThePlayersRunInTheRace (bool hasResult)
	{
		Player alice = Racer ("Alice"), bob = Racer ("Bob");
		StartAs (bob);
		Race race = Accepted (alice, bob);
		// The type is changed only on the game's copy, after the server has accepted the race.
		race.Racetype = RaceType.MATCHED_RACE_TYPE;
		if (!hasResult) {
			// Without the player's result the run is added, and with one it replaces that result;
			// either way the race ends with two results.
			race.Results.RemoveAll (r => r.Player.Id == bob.Id);
		}
		Play (race);
		CrossFinish ();
		RunUntil (() => ActiveScene () == "RaceEndScene", "RaceEndScene");
		Race ended = NavigationController.SharedController ().TopEntry ().raceData;
		Assert.Equal (2, ended.Results.Count);
		Assert.NotEmpty (ended.Results.Single (r => r.Player.Id == bob.Id).Replay.Frames);
	}

	// The ground's material names its surface, in order prepared, slippery, natural; none means the tyre's own friction.
	[Theory]
	[InlineData ("PreparedTrack", 0.9f)]
	[InlineData ("SlipperyPreparedIce", 0.9f)]
	[InlineData ("slippery_ice", 0.1f)]
	[InlineData ("NaturalGrass", 0.6f)]
	[InlineData ("Rock", 0.5f)]
	[InlineData (null, 0.45f)]
	public void WheelTakesTheGripOfTheSurfaceItLandsOn (string material, float friction)
	{
		GameObject wheel = new GameObject ("Wheel0", typeof (CircleCollider2D), typeof (WheelPhysics));
		// Tyre friction is 0.45, plus one value per surface; after one frame the collider holds
		// the unknown-surface value, 0.5.
		wheel.GetComponent<WheelPhysics> ().tyre = new Tyre { TyreConfig = new TyreConfig { Friction = 0.45, GroundFriction = new Dictionary<SurfaceType, double> {
			{ SurfaceType.UNKNOW_GROUND_SURFACE_TYPE, 0.5 }, { SurfaceType.PREPARED_GROUND_SURFACE_TYPE, 0.9 },
			{ SurfaceType.NATURAL_GROUND_SURFACE_TYPE, 0.6 }, { SurfaceType.SLIPPERY_GROUND_SURFACE_TYPE, 0.1 } } } };
		Engine.Run (1);
		CircleCollider2D tyre = wheel.GetComponent<CircleCollider2D> ();
		Assert.Equal (0.5f, tyre.sharedMaterial.friction);

		BoxCollider2D ground = new GameObject ("Ground", typeof (BoxCollider2D)).GetComponent<BoxCollider2D> ();
		// No material gives the tyre's own 0.45. With the order prepared, slippery, natural,
		// SlipperyPreparedIce counts as prepared, and a name matching none, such as Rock, counts
		// as unknown.
		ground.sharedMaterial = material == null ? null : new PhysicsMaterial2D (material);
		Engine.SendTrigger (wheel, "OnCollisionEnter2D", new Collision2D (ground));
		Assert.Equal (friction, tyre.sharedMaterial.friction);
	}

	[Fact]
	public void GearboxShiftsUpAtTheGearsTopSpeedUnlessSlippingAndDownBelowFortyPercent ()
	{
		GameData data = GameData.SharedData ();
		data.UpdateConfig (Server.Handler.getConfig (new ConfigRequest ()));
		data.localPlayer = GameData.TempPlayer ();
		// VehicleControl is off so that only the test's Gas calls act on the car.
		GameObject car = ScriptableObject.CreateInstance<VehicleBuilder> ().BuildVehicleAtPosition (GameData.TutorialVehicle (), GameData.TutorialOutfit (), data.localPlayer.Stats, Vector2.zero);
		car.GetComponent<VehicleControl> ().enabled = false;
		VehiclePhysics physics = car.GetComponent<VehiclePhysics> ();
		Rigidbody2D front = car.transform.Find ("CarBody/Wheel1").GetComponent<Rigidbody2D> ();
		Engine.Run (1);

		// Sets the body's speed and the front wheel's spin (negative for forward), gives full gas
		// for one frame and returns the gear.
		System.Func<float, float, int> drive = (spin, speed) => {
			physics.GetVehicleBody ().velocity = new Vector2 (speed, 0f);
			front.angularVelocity = -spin;
			physics.Gas (1f);
			Engine.Run (1);
			return physics._currentGear;
		};
		// Spin 590 stays in gear 0; 600 at speed 5 is taken as slipping; 600 at speed 20 shifts up
		// and then holds; spin 450 shifts back down.
		Assert.Equal (0, drive (590f, 20f));
		Assert.Equal (0, drive (600f, 5f));
		Assert.Equal (1, drive (600f, 20f));
		Assert.Equal (1, drive (600f, 20f));
		Assert.Equal (0, drive (450f, 20f));
	}
}
