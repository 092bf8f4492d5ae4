/*
 * Covers what GameData saves at login, loads on the next start and clears on DestroyData, the
 * analytics events that EventHandler and player updates send, and the developer tools: studio
 * names, the tuning test, the level capturer with its test menu, and the time taker. Each
 * analytics check calls GA_Events.Clear, acts, then reads GA_Events.Recorded filtered by kind.
 * SignedIn gives GameData a config and a player who owns the first vehicle, without loading any
 * scene. Node, Body, Cars and Drive build trigger objects on two tracks and move cars through them
 * by sending trigger messages between runs of frames.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GameAnalyticsSDK;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Garage;
using Jalrivik.Belberen.Item;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Saving, analytics and the developer tools on the engine stand-in.
/// </summary>
public class SavingJobTests : GameTest
{
	static string SaveFile (string name)
	{
		// Save files sit in a GameData folder under TestData.Folder.
		return Path.Combine (TestData.Folder, "GameData", name);
	}

	// The device has signed in: config and a player who owns the first car, as the server sent them.
	GameData SignedIn ()
	{
		GameData data = GameData.SharedData ();
		// The config comes from a null request; the player comes from the purchase's answer, so it
		// already owns the car.
		data.UpdateConfig (Server.Handler.getConfig (null));
		string id = Server.Handler.CreateAccount ("tester@example.com", "secret").Id;
		Item car = Server.Handler.getItems (ItemClass.VEHICLE, id)[0];
		data.UpdatePlayer (Server.Handler.purchaseItem (car, id).Player);
		return data;
	}

	static List<GAEventRecord> Events (string kind)
	{
		return GA_Events.Recorded.Where (e => e.Kind == kind).ToList ();
	}

	[Fact]
	public void LoginSavesPlayerAndConfigTheNextStartLoadsThemAndDestroyDataClearsThem ()
	{
		string id = Server.Handler.CreateAccount ("saver@example.com", "secret").Id;
		SceneManager.LoadScene ("MainScene");
		RunUntil (() => Object.FindObjectOfType<LoginViewController> () != null, "login screen");
		Engine.Run (2);
		var login = Object.FindObjectOfType<LoginViewController> ();
		login.usernameField.text = "saver@example.com";
		login.passwordField.text = "secret";
		login.LoginButtonTapped ();
		RunUntil (() => ActiveScene () == "MenuScene", "menu after login");
		// The GUID must stay the same across the next start and across DestroyData.
		string guid = GameData.GetGUID ();
		Assert.NotEmpty (guid);

		// The next start finds the saved player and config and syncs without logging in again.
		Engine.Reset ();
		GameScenes.Register ();
		var scenes = new List<string> ();
		// Collects the scenes loaded on the second start, to show that LoginScene is skipped.
		Engine.SceneLoaded += scenes.Add;
		GameData data = GameData.SharedData ();
		Assert.Equal (id, data.localPlayer.Id);
		Assert.NotNull (data.baseVehicleConfig);
		SceneManager.LoadScene ("MainScene");
		RunUntil (() => ActiveScene () == "MenuScene", "menu on the next start");
		Engine.SceneLoaded -= scenes.Add;
		Assert.DoesNotContain ("LoginScene", scenes);
		Assert.Equal (guid, GameData.GetGUID ());
		// ZID is the player id with a "zid-" prefix.
		Assert.Equal ("zid-" + id, PlayerPrefs.GetString ("ZID"));

		string replay = Path.Combine (TestData.Folder, "localReplays", "previousPractice.bin");
		Directory.CreateDirectory (Path.GetDirectoryName (replay));
		// A one-byte replay under localReplays, which DestroyData must delete as well.
		File.WriteAllBytes (replay, new byte[] { 0 });
		GameData.SharedData ().DestroyData ();
		Assert.False (File.Exists (SaveFile ("user.bin")) || File.Exists (SaveFile ("config.bin")) || File.Exists (replay));
		Assert.False (PlayerPrefs.HasKey ("ZID") || PlayerPrefs.HasKey ("AuthToken"));
		Assert.Null (GameData.SharedData ().localPlayer);
		Assert.Equal (guid, GameData.GetGUID ());
		Assert.Empty (Engine.Exceptions);
	}

	[Fact]
	public void AShorterSaveOverALongerOneLoadsBackTheShorterPlayer ()
	{
		GameData data = SignedIn ();
		// Saving the long name first makes the later, shorter save overwrite a larger file; the
		// reload must read only the new player, including the null email.
		data.localPlayer.Profile.UserName = "AVeryLongUserNameIndeed";
		data.localPlayer.Email = null;
		Assert.True (data.SaveGameToDisk ());
		data.localPlayer.Profile.UserName = "Bo";
		Assert.True (data.SaveGameToDisk ());

		Engine.Reset ();
		Assert.Equal ("Bo", GameData.SharedData ().localPlayer.Profile.UserName);
		Assert.Null (GameData.SharedData ().localPlayer.Email);
	}

	[Fact]
	public void TutorialTriggersSendTheirMessagesOnceWithTheRaceTime ()
	{
		SceneManager.LoadScene ("MainScene");
		RunUntil (() => Object.FindObjectOfType<LoginViewController> () != null, "login screen");
		Engine.Run (2);
		GA_Events.Clear ();
		Object.FindObjectOfType<LoginViewController> ().DidPressNewUserButton ();
		// The tutorial race has two TutorialEventLogger objects, one per message.
		RunUntil (() => Object.FindObjectsOfType<TutorialEventLogger> ().Length == 2, "the tutorial race");
		RaceController race = Object.FindObjectOfType<RaceController> ();
		RunUntil (() => race.GetGameTime () > 0.5f, "the race clock");
		Collider2D car = GameObject.FindGameObjectWithTag ("CarBody").transform.Find ("CarBody").GetComponent<Collider2D> ();
		// Message one's logger goes first; each gets the trigger twice and then 30 frames, half a
		// second, so the second event's value is 0.5 higher.
		foreach (TutorialEventLogger logger in Object.FindObjectsOfType<TutorialEventLogger> ().OrderBy (l => !l.isMessageOne)) {
			Engine.SendTrigger (logger.gameObject, "OnTriggerEnter2D", car);
			Engine.SendTrigger (logger.gameObject, "OnTriggerEnter2D", car);
			Engine.Run (30);
		}
		var shown = Events ("Design").Where (e => e.Name.StartsWith ("TutorialRaceShow")).ToList ();
		// The doubled triggers still give one event per message.
		Assert.Equal (new[] { "TutorialRaceShowMessageOne", "TutorialRaceShowMessageTwo" }, shown.Select (e => e.Name));
		Assert.True (shown[0].Value > 0.5f);
		Assert.InRange (shown[1].Value.Value - shown[0].Value.Value, 0.49f, 0.51f);
	}

	[Fact]
	public void PlayerUpdatesSendLevelUpWithTheLevelDimensionAndTierChanges ()
	{
		GameData data = SignedIn ();
		string id = data.localPlayer.Id;
		GA_Events.Clear ();
		Server.Handler.SetProgress (id, 3, 600);
		data.UpdatePlayer ();
		RunUntil (() => data.localPlayer.Stats.Level == 3, "the levelled player");
		Server.Handler.SetProgress (id, 2, 0);
		data.UpdatePlayer ();
		RunUntil (() => data.localPlayer.Stats.Level == 2, "the lowered player");
		// Only the rise sends PlayerLevelUp; the dimension event has no value, hence the trailing
		// space.
		Assert.Equal (new[] { "Design PlayerLevelUp 3", "CustomDimension01 Level 3 ", "Design PlayerTierChange 1", "Design PlayerTierChange 0" },
			GA_Events.Recorded.Select (e => e.Kind + " " + e.Name + " " + e.Value));
	}

	[Theory]
	[InlineData (RaceType.CHALLENGE_RACE_TYPE, "ChallengeRaceType")]
	[InlineData (RaceType.MATCHED_RACE_TYPE, "MatchedRaceType")]
	[InlineData (RaceType.PRACTICE_RACE_TYPE, "PracticeRaceType")]
	[InlineData (RaceType.TUTORIAL_RACE_TYPE, "TutorialRaceType")]
	[InlineData (RaceType.UNKNOWN_RACE_TYPE, "UnknownRaceType")]
	public void RaceEventsNameTheRaceTypeAsOneLevel (RaceType type, string name)
	{
		GA_Events.Clear ();
		EventHandler events = EventHandler.SharedEventHandler ();
		events.UserPausedRace (type);
		events.RaceStart (type);
		events.RaceFinish (type, 12.5f);
		// The award sends no design event, only resource events for gold 100 and diamonds 2, each
		// sourced from RaceComplete and the type name.
		events.RaceCompleteAward (type, 100f, 2f);
		Assert.Equal (new[] { "UserPausedRace:" + name, "RaceStart:" + name, "RaceFinish:" + name }, Events ("Design").Select (e => e.Name));
		// The third design event, RaceFinish, carries the race time 12.5.
		Assert.Equal (12.5f, Events ("Design")[2].Value);
		Assert.Equal (new[] { "Gold 100 GAResourceFlowTypeSource RaceComplete " + name, "Diamonds 2 GAResourceFlowTypeSource RaceComplete " + name },
			Events ("Resource").Select (e => e.Name + " " + e.Value + " " + string.Join (" ", e.Details)));
	}

	[Theory]
	[InlineData (ItemClass.HEADGEAR, "Headgear")]
	[InlineData (ItemClass.HERO_EYE, "Eye")]
	[InlineData (ItemClass.HERO_MOUTH, "Mouth")]
	[InlineData (ItemClass.HERO_TINT, "HeroTint")]
	[InlineData (ItemClass.PAINT, "Paint")]
	[InlineData (ItemClass.RIM, "Rim")]
	[InlineData (ItemClass.TYRE, "Tyre")]
	[InlineData (ItemClass.VEHICLE, "Vehicle")]
	[InlineData (ItemClass.VEHICLE_THEME, "Theme")]
	[InlineData (ItemClass.BACKGROUND, "Unknown")]
	public void ShopEventsNameTheItemClassAndSpendOneCurrencyDiamondsFirst (ItemClass itemClass, string name)
	{
		GA_Events.Clear ();
		EventHandler events = EventHandler.SharedEventHandler ();
		// With 500 gold and 20 diamonds only the diamonds are spent: diamonds win when both are
		// set.
		events.ShopItemPurchaseSucess (itemClass, "i1", 500, 20);
		events.ShopItemApplyConsumableSucess (itemClass, "i2", 30f, 0f);
		// Zero in both currencies still sends the design event, but no resource event.
		events.ShopItemApplyConsumableSucess (itemClass, "i3", 0f, 0f);
		Assert.Equal (new[] { "ShopItemPurchaseSucess:" + name + ":i1", "ShopItemApplyConsumableSucess:" + name + ":i2", "ShopItemApplyConsumableSucess:" + name + ":i3" },
			Events ("Design").Select (e => e.Name));
		Assert.Equal (new[] { "Diamonds 20 GAResourceFlowTypeSink " + name + " i1", "Gold 30 GAResourceFlowTypeSink " + name + " i2" },
			Events ("Resource").Select (e => e.Name + " " + e.Value + " " + string.Join (" ", e.Details)));
	}

	[Fact]
	public void PurchasesSendCentsAndErrorsJoinTheirParts ()
	{
		GA_Events.Clear ();
		EventHandler events = EventHandler.SharedEventHandler ();
		// 4.995 gives 499 cents, so the half cent is dropped rather than rounded up.
		events.FinalizedGooglePlayPurchase ("USD", 4.995m, "InAppProduct", "diamonds_1", "IAPStore", "receipt", "sig");
		// The null last part still gets its separator, which leaves a trailing colon.
		events.GooglePlayPurchaseError ("diamonds_1", "UserCancelled", null);
		Assert.Equal (499f, Events ("Business").Single ().Value);
		Assert.Equal ("PurcahseError:diamonds_1:UserCancelled:", Events ("Error").Single ().Name);
	}

	[Fact]
	public void StudioNamesStartWithADashAndGrowOneSpaceEach ()
	{
		var studios = new List<Studio> { new Studio ("A", "1", null), new Studio ("A", "2", null), new Studio ("B", "3", null) };
		// With the default first argument a "-" entry leads; each name gets one more trailing
		// space than the one before, so the two "A" entries differ. A null list gives only "-".
		Assert.Equal (new[] { "-", "A", "A ", "B  " }, Studio.GetStudioNames (studios));
		Assert.Equal (new[] { "A", "A ", "B  " }, Studio.GetStudioNames (studios, false));
		Assert.Equal (new[] { "-" }, Studio.GetStudioNames (null));
	}

	static GameObject Node<T> (string name, Transform parent, Action<T> setup = null) where T : Component
	{
		var go = new GameObject (name);
		go.transform.SetParent (parent, false);
		// Each node is a trigger box carrying the given component, configured by setup when one is
		// given.
		go.AddComponent<BoxCollider2D> ().isTrigger = true;
		T component = go.AddComponent<T> ();
		setup?.Invoke (component);
		return go;
	}

	static Collider2D Body (VehiclePhysics car)
	{
		return car.transform.Find ("CarBody").GetComponent<Collider2D> ();
	}

	static VehiclePhysics[] Cars ()
	{
		// Sorted by x, so index 0 is the car on Flat at x 0 and index 1 is the car on Hill at x
		// 100.
		return Object.FindObjectsOfType<VehiclePhysics> ().OrderBy (v => v.transform.position.x).ToArray ();
	}

	// Each car passes its track's gas point, timer and start line; the first finishes after 1 s, the second after 1.5 s.
	static VehiclePhysics[] Drive (List<GameObject[]> tracks, bool finish)
	{
		VehiclePhysics[] cars = Cars ();
		Assert.Equal (2, cars.Length);
		for (int t = 0; t < 2; t++) {
			for (int n = 0; n < 3; n++) {
				// Nodes 0 to 2 are Gas, TimeTaker and Start; node 3, Finish, is sent separately.
				Engine.SendTrigger (tracks[t][n], "OnTriggerEnter2D", Body (cars[t]));
			}
		}
		// Flat finishes 60 frames after Start, one second, and Hill 30 frames later, 1.5 s: the
		// 1.00 and 1.50 in the CSV.
		Engine.Run (60);
		if (finish) {
			Engine.SendTrigger (tracks[0][3], "OnTriggerEnter2D", Body (cars[0]));
			Engine.Run (30);
			Engine.SendTrigger (tracks[1][3], "OnTriggerEnter2D", Body (cars[1]));
			Engine.Frame ();
		}
		return cars;
	}

	[Fact]
	public void TuningTestDrivesEachTuningOnEveryTrackWritesTheCsvAndQuits ()
	{
		SignedIn ();
		var tracks = new List<GameObject[]> ();
		Engine.Build (() => {
			var handler = new GameObject ("TuningTest").AddComponent<TuningTestHandler> ();
			handler.repeat = 3;
			// The CSV rows run -2 then 3, and the second finished set has the higher top gear, so
			// -2 is driven first.
			handler.gearModifiers = new[] { 3, -2 };
			handler.suspensionModifiers = new[] { 1 };
			handler.spawners = new GameObject[2];
			handler.timeTakers = new TimeTaker[2];
			foreach (int t in new[] { 0, 1 }) {
				var track = new GameObject (t == 0 ? "Flat" : "Hill").transform;
				track.position = new Vector3 (t * 100, 0, 0);
				handler.spawners[t] = new GameObject ("Spawner", typeof (TestSpawner));
				handler.spawners[t].transform.SetParent (track, false);
				var timer = Node<TimeTaker> ("TimeTaker", track);
				TimeTaker taker = handler.timeTakers[t] = timer.GetComponent<TimeTaker> ();
				tracks.Add (new[] {
					Node<TestCarControlPoint> ("Gas", track, p => p.SimulateGasButtonPress = true), timer,
					Node<TimerTrigger> ("Start", track, s => { s.setTimerRunning = true; s.timeTaker = taker; }),
					Node<TimerTrigger> ("Finish", track, s => s.timeTaker = taker),
				});
			}
		});
		Engine.Frame ();
		// The first set's cars stall after the start line: after 40 s the set starts again with the same tuning.
		VehiclePhysics[] stalled = Drive (tracks, false);
		// The car drives itself: VehicleControl is off and the autopilot holds the gas after the
		// Gas point.
		Assert.False (stalled[0].GetComponent<VehicleControl> ().enabled);
		Assert.True (stalled[0].GetComponent<VehicleAutoPilot> ().simulateGasButtonPress);
		// 2400 frames at 60 a second make the 40 s.
		Engine.Run (2400);
		Assert.True (stalled[0] == null);
		VehiclePhysics[] first = Drive (tracks, true);
		// The rerun keeps the stalled set's tuning.
		Assert.Equal (stalled[1].gearSpeeds, first[1].gearSpeeds);
		VehiclePhysics[] second = Drive (tracks, true);
		Assert.True (second[0].gearSpeeds.Last () > first[0].gearSpeeds.Last ());
		// After the last set the handler asks the engine to quit.
		Assert.True (Engine.QuitRequested);
		// Gear modifier 5 tops the last set's top gear, so the spawner applies the modifier to the
		// gear speeds.
		tracks[0][0].transform.parent.Find ("Spawner").GetComponent<TestSpawner> ().SpawnVehicleWithTuning (new VehicleTuning { GearModifier = 5 });
		Assert.True (Cars ().Single ().gearSpeeds.Last () > second[0].gearSpeeds.Last ());

		string[] rows = File.ReadAllLines (Path.Combine (TestData.Folder, "TuningTest.csv"));
		Assert.Equal ("Flat,Hill,Gear modifier,Suspension modifier,Tyre", rows[0]);
		// Cells that contain a decimal point and parse as floats become two-place numbers, and
		// other cells stay as they are; the empty tyre cell leaves the trailing space.
		Assert.Equal (new[] { "1.00 1.50 -2 1 ", "1.00 1.50 3 1 " }, rows.Skip (1).Select (r => string.Join (" ", r.Split (',').Select (
			c => float.TryParse (c, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float f) && c.Contains ('.') ? f.ToString ("0.00") : c))));
		Assert.Empty (Engine.Exceptions);
	}

	[Fact]
	public void LevelCapturerSavesEveryStepOfTheTrackAndTestMenuDrawsItsButtons ()
	{
		Engine.AddScene ("CaptureTrack", () => {
			new GameObject ("Level");
			new GameObject ("FinishLine").transform.position = new Vector3 (100, 0, 0);
			var capturer = new GameObject ("Capturer").AddComponent<LevelCapturer> ();
			capturer.cameras = new[] { new GameObject ("Back").AddComponent<Camera> (), new GameObject ("Front").AddComponent<Camera> () };
			new GameObject ("Menu").AddComponent<TestMenu> ();
		});
		SceneManager.LoadScene ("CaptureTrack");
		Engine.Run (2);
		// Captures is relative to the working directory and is deleted even when an assertion
		// fails.
		Directory.CreateDirectory ("Captures");
		try {
			Object.FindObjectOfType<LevelCapturer> ().CaptureAndDestroy ();
			// 100 units in 45-unit steps: four positions, each the full view and both layers.
			Assert.Equal (12, Directory.GetFiles ("Captures", "CaptureTrack_p*.png").Length);
			// Positions are numbered from 0, so p3 is the fourth.
			Assert.True (File.Exists ("Captures/CaptureTrack_p3_l1.png"));
			Assert.Null (GameObject.Find ("Capturer"));
		} finally {
			Directory.Delete ("Captures", true);
		}

		// TestMenu's GUI calls are recorded in GUI.Drawn; Reload adds the downloading label
		// between the box and the button.
		Assert.Equal (new[] { "Box: Highscores", "Button: Reload" }, GUI.Drawn);
		Engine.PressGuiButton ("Reload");
		Engine.Run (2);
		Assert.Equal (new[] { "Box: Highscores", "Label: Downloading scores...", "Button: Reload" }, GUI.Drawn);
	}

	[Fact]
	public void TimeTakerTimesACarBodyBetweenItsTriggersAndKeepsTheTopSpeed ()
	{
		SignedIn ();
		TimeTaker taker = null;
		TimerTrigger start = null, finish = null;
		Engine.Build (() => {
			taker = Node<TimeTaker> ("TimeTaker", new GameObject ("Hill").transform).GetComponent<TimeTaker> ();
			start = Node<TimerTrigger> ("Start", null, s => { s.setTimerRunning = true; s.timeTaker = taker; }).GetComponent<TimerTrigger> ();
			finish = Node<TimerTrigger> ("Finish", null, s => s.timeTaker = taker).GetComponent<TimerTrigger> ();
		});
		GameObject car = ScriptableObject.CreateInstance<VehicleBuilder> ().BuildVehicleAtPosition (GameData.SharedData ().localPlayer, Vector2.zero);
		Collider2D body = Body (car.GetComponent<VehiclePhysics> ());
		Engine.Run (30);
		// A wheel collider reaching Finish does not finish the timer; only the car body counts.
		Engine.SendTrigger (finish.gameObject, "OnTriggerEnter2D", car.GetComponentInChildren<CircleCollider2D> ());
		Assert.False (taker.isFinished);
		Engine.SendTrigger (taker.gameObject, "OnTriggerEnter2D", body);
		Engine.SendTrigger (start.gameObject, "OnTriggerEnter2D", body);
		// 10.4 for 45 frames, then 5 for 45: 90 frames, 1.5 s. The top speed, 10.4 × 3.6 = 37.44
		// km/h, is kept as 37; the current speed is 5 × 3.6 = 18.
		body.GetComponent<Rigidbody2D> ().velocity = new Vector2 (10.4f, 0);
		Engine.Run (45);
		body.GetComponent<Rigidbody2D> ().velocity = new Vector2 (5f, 0);
		Engine.Run (45);
		Engine.SendTrigger (finish.gameObject, "OnTriggerEnter2D", body);
		Engine.Run (30);
		Assert.True (taker.isFinished);
		Assert.Equal ("Hill", taker.TrackName ());
		Assert.InRange (taker.Seconds (), 1.49f, 1.51f);
		Assert.Equal (37f, taker.TopSpeed ());
		Assert.Equal ("18 km/h [37 km/h]", taker.speedLabel.text);
		Assert.Equal ("01:49", taker.timeLabel.text);

		Engine.SendTrigger (start.gameObject, "OnTriggerEnter2D", body);
		// 3700 frames, about 61.7 s, turn the label into three fields starting with 01.
		Engine.Run (3700);
		Assert.Matches ("^01:0[12]:[0-9]{2}$", taker.timeLabel.text);
		// After Reset and one frame the car is gone and the label reads zero.
		taker.Reset ();
		Engine.Frame ();
		Assert.True (car == null);
		Assert.Equal ("00:00", taker.timeLabel.text);
	}
}
