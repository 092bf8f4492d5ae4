/*
 * Drives the social screens and the push-notification queue end to end: each test seeds accounts
 * and friend links on the server while holding its lock, signs a player in through MainScene, then
 * calls the UI components' own handlers and runs frames until the server's answers appear.
 * Assertions read both the on-screen labels and the server's records through Connections, so a UI
 * action and its effect on the server are checked together. Most tests end by requiring that the
 * engine recorded no exceptions.
 */
using System.Collections.Generic;
using System.Linq;
using Jalrivik.Belberen;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Player;
using UnityEngine;
using Xunit;

/// <summary>
/// The social jobs (friends, search, friend-request popup, leaderboard, history) and the
/// notification queue, from the program's start against the server stand-in.
/// </summary>
public class SocialJobTests : GameTest
{
	/// <summary>
	/// Every seeded account shares the password "secret", which StartSignedIn relies on to log in;
	/// holding Handler.Sync keeps the write from running alongside requests the server handles for
	/// the game.
	/// </summary>
	Player Seed (string name)
	{
		lock (Server.Handler.Sync) {
			return Server.Handler.CreateAccount (name + "@example.com", "secret", name);
		}
	}

	/// <summary>
	/// A one-way link is a request, and with accept the reverse link makes the pair friends. From
	/// the asserts: Connect(me, cid, false) shows Cid to me as PENDING with IsOutgoingRequest True,
	/// while Connect(bob, me, false) is an incoming request that Bob's cell offers to accept.
	/// </summary>
	void Connect (Player from, Player to, bool accept)
	{
		lock (Server.Handler.Sync) {
			Server.Handler.addFriend (from.Id, to.Id);
			if (accept) {
				Server.Handler.addFriend (to.Id, from.Id);
			}
		}
	}

	// Signed in as the game leaves a player after login, then started: MainScene syncs and opens the menu.
	Player StartSignedIn (string name, System.Action<Player> seed = null)
	{
		// The seed callback runs before login, so its links and scores are already on the server
		// when the game first syncs.
		Player me = Seed (name);
		if (seed != null) {
			seed (me);
		}
		LoginResponse login;
		lock (Server.Handler.Sync) {
			login = Server.Handler.login (me.Profile.UserName, "secret");
		}
		// The token, tutorial flag and player are stored before LoadScene so they are in place
		// when MainScene starts.
		GameData.SetAuthenticationToken (login.OauthToken);
		GameData.SetCompletedTutorial (true);
		GameData.SharedData ().UpdatePlayer (login.Player);
		UnityEngine.SceneManagement.SceneManager.LoadScene ("MainScene");
		// Waits for the MainMenu component as well as the scene name, because OpenFromMenu calls
		// that component.
		RunUntil (() => ActiveScene () == "MenuScene" && Object.FindObjectOfType<MainMenu> () != null, "the menu");
		Engine.Run (2);
		return me;
	}

	void OpenFromMenu (string scene)
	{
		// Goes through the menu's own transition handler instead of loading the scene directly,
		// then waits until the scene is active.
		Object.FindObjectOfType<MainMenu> ().OnTransitionButton (scene);
		RunUntil (() => ActiveScene () == scene, scene);
	}

	static T[] All<T> () where T : Object
	{
		return Object.FindObjectsOfType<T> ();
	}

	// The server's connections of a player as "name:state:outgoing", by name.
	string Connections (Player p)
	{
		lock (Server.Handler.Sync) {
			// Sorting the strings makes the result independent of the server's order, so tests can
			// compare one fixed string such as "Bob:ACCEPTED_PLAYER_CONNECTION_STATE:False
			// Cid:PENDING_PLAYER_CONNECTION_STATE:True".
			return string.Join (" ", Server.Handler.getSocialConnections (p.Id).Connections
				.Select (c => c.Friend.Profile.UserName + ":" + c.State + ":" + c.IsOutgoingRequest).OrderBy (n => n));
		}
	}

	SocialConnectionCell CellOf (string name)
	{
		// Returns null when no row shows the name, which tests use to wait for a row to disappear.
		return All<SocialConnectionCell> ().FirstOrDefault (c => c.usernameLabel.text == name);
	}

	static string[] Rows<T> (System.Func<T, string> row) where T : Object
	{
		// Rows are sorted so the expected arrays don't depend on object order; leaderboard rows
		// start with their position, so for single-digit ranks this order is rank order.
		return All<T> ().Select (row).OrderBy (r => r).ToArray ();
	}

	Replay Run (double seconds)
	{
		// Length is seconds times the scaling factor, e.g. Run(30) gives Length 3000; the replay
		// has no frames.
		return new Replay { Length = seconds * 100, ScalingFactor = 100, Frames = new List<Frame> () };
	}

	/// <summary>
	/// The first player opens the challenge and submits, then the second accepts and submits. The
	/// lower time wins in the history test: Finish(me, ann, 30, 40) shows "You won" and Finish(bob,
	/// me, 20, 25) shows "You lost".
	/// </summary>
	void Finish (Player first, Player second, double firstTime, double secondTime)
	{
		lock (Server.Handler.Sync) {
			var race = Server.Handler.generateChallenge (first.Id, second.Id);
			Server.Handler.submitReplay (first.Id, race.Id, Run (firstTime));
			Server.Handler.acceptChallenge (second.Id, race.Id);
			Server.Handler.submitReplay (second.Id, race.Id, Run (secondTime));
		}
	}

	static RaceResult Result (Player p, long time)
	{
		return new RaceResult { Player = p, RaceTime = time };
	}

	static string Note (string viewType, string action)
	{
		// The first button carries the given action and the second always "dismiss"; the fixed
		// title "T" and body "B" give the "T B Go Later" text the push test expects.
		return "{\"alertType\":{\"viewType\":\"" + viewType + "\",\"viewContext\":\"reputationLevel\"},\"title\":\"T\",\"body\":\"B\",\"level\":\"2\","
			+ "\"alertButtons\":[{\"title\":\"Go\",\"action\":\"" + action + "\"},{\"title\":\"Later\",\"action\":\"dismiss\"}]}";
	}

	bool Registered (string token)
	{
		// Returns markNotificationsRead's answer for the token; tests wait for it to turn true
		// after a token is sent, and for the old token to turn false after a refresh.
		lock (Server.Handler.Sync) {
			return Server.Handler.markNotificationsRead (token);
		}
	}

	static TTNotificationHandler Notifications ()
	{
		return GameObject.Find ("NotificationHandler").GetComponent<TTNotificationHandler> ();
	}

	[Fact]
	public void FriendsListShowsConnectionsByStateAndItsButtonsChangeThem ()
	{
		// The four links cover each state: Ann a friend, Bob and Dan incoming requests, Cid an
		// outgoing request.
		Player ann = Seed ("Ann"), bob = Seed ("Bob"), cid = Seed ("Cid"), dan = Seed ("Dan");
		Player me = StartSignedIn ("Me", p => {
			Connect (p, ann, true);
			Connect (bob, p, false);
			Connect (p, cid, false);
			Connect (dan, p, false);
		});
		OpenFromMenu ("FriendsScene");
		RunUntil (() => All<SocialConnectionCell> ().Length == 4, "the connection list");

		// An incoming request shows the accept button, an outgoing one the pending panel, and a
		// friend neither.
		Assert.True (CellOf ("Bob").acceptButton.activeSelf);
		Assert.False (CellOf ("Bob").pendingPanel.activeSelf);
		Assert.True (CellOf ("Cid").pendingPanel.activeSelf);
		Assert.False (CellOf ("Cid").acceptButton.activeSelf);
		Assert.False (CellOf ("Ann").acceptButton.activeSelf || CellOf ("Ann").pendingPanel.activeSelf);

		CellOf ("Bob").DidTapAcceptButton ();
		// Checks that the row exists before reading it, since CellOf returns null while no row
		// shows Bob.
		RunUntil (() => CellOf ("Bob") != null && !CellOf ("Bob").acceptButton.activeSelf, "Bob accepted");
		CellOf ("Dan").DidTapDenyButton ();
		RunUntil (() => CellOf ("Dan") == null, "Dan denied");
		// Tapping a friend's row opens PlayerConnectionPanel, whose delete button removes the
		// friend.
		CellOf ("Ann").OnClick ();
		var panel = Object.FindObjectOfType<PlayerConnectionPanel> ();
		Assert.Equal ("Ann", panel.playerName.text);
		panel.DeleteButtonPressed ();
		RunUntil (() => CellOf ("Ann") == null, "Ann deleted");

		Assert.Equal (new[] { "Bob", "Cid" }, All<SocialConnectionCell> ().Select (c => c.usernameLabel.text).OrderBy (n => n));
		// Only Bob's now accepted request and the still-outgoing request to Cid remain on the
		// server, matching the two rows left on screen.
		Assert.Equal ("Bob:ACCEPTED_PLAYER_CONNECTION_STATE:False Cid:PENDING_PLAYER_CONNECTION_STATE:True", Connections (me));
		Assert.Empty (Engine.Exceptions);
	}

	[Fact]
	public void SearchListsMatchesAndSendsAFriendRequest ()
	{
		Seed ("Cat"); Seed ("Cal"); Seed ("Dot");
		Player me = StartSignedIn ("Me");
		OpenFromMenu ("FriendsScene");
		Object.FindObjectOfType<FriendsViewController> ().FindFriendsTapped ();
		// One frame lets the search view appear before it is looked up.
		Engine.Frame ();
		var search = Object.FindObjectOfType<FriendSearchViewController> ();
		var results = search.userSearchResultList;

		foreach (string query in new[] { "", "zz" }) {
			search.searchField.text = query;
			// The label is cleared before each search so the wait sees this query's answer rather
			// than the previous one; an empty query and a non-matching one both answer "No users
			// found" with no panels.
			results.errorsLabel.text = "";
			search.SearchButtonPressed ();
			RunUntil (() => results.errorsLabel.text != "", "the result of '" + query + "'");
			Assert.Equal ("No users found", results.errorsLabel.text);
			Assert.Empty (All<UserPanel> ());
		}
		search.searchField.text = "Me";
		search.SearchButtonPressed ();
		// Searching one's own name lists oneself, and pressing add on that panel is refused with
		// an error instead of a request.
		RunUntil (() => All<UserPanel> ().Length == 1, "the player's own name");
		All<UserPanel> ().Single ().OnClick ();
		search.playerPanel.PositiveButtonPressed ();
		RunUntil (() => search.errorsLabel.text != "", "the answer to adding oneself");
		Assert.Equal ("Cannot add yourself as a friend", search.errorsLabel.text);

		// The lowercase "ca" must match both Cat and Cal, the only seeded names containing it, so
		// the search does not depend on case.
		search.searchField.text = "ca";
		search.SearchButtonPressed ();
		RunUntil (() => All<UserPanel> ().Length == 2, "the matches");
		Assert.False (results.errorsLabel.enabled);

		All<UserPanel> ().First (p => p.usernameLabel.text == "Cat").OnClick ();
		Assert.Equal ("Cat", search.playerPanel.playerName.text);
		search.playerPanel.PositiveButtonPressed ();
		// Sending the request closes the search view and Cat shows as an outgoing pending row.
		RunUntil (() => CellOf ("Cat") != null, "Cat in the friends list");
		Assert.True (CellOf ("Cat").pendingPanel.activeSelf);
		Assert.False (search.gameObject.activeSelf);
		Assert.Equal ("Cat:PENDING_PLAYER_CONNECTION_STATE:True", Connections (me));
		Assert.Empty (Engine.Exceptions);
	}

	[Fact]
	public void FriendRequestPopupAcceptsAndRejectsTheRequestsItNames ()
	{
		Player bob = Seed ("Bob"), dan = Seed ("Dan"), cid = Seed ("Cid");
		// Two incoming requests (Bob, Dan) and one outgoing (Cid); the popup counts only the
		// incoming two.
		Player me = StartSignedIn ("Me", p => { Connect (bob, p, false); Connect (dan, p, false); Connect (p, cid, false); });
		RunUntil (() => All<FriendRequestPanel> ().Length == 2, "the friend request popup");
		var popup = Object.FindObjectOfType<SocialEventAlertViewController> ();
		Assert.Equal ("Friend Requests", popup.titleLabel.text);
		Assert.Equal ("2", popup.itemCountLabel.text);

		All<FriendRequestPanel> ().First (p => p.usernameLabel.text == "Bob").ActionButtonTapped ("acceptFriendRequest");
		Engine.Frame ();
		Assert.Equal ("1", popup.itemCountLabel.text);
		All<FriendRequestPanel> ().Single (p => p.usernameLabel.text == "Dan").ActionButtonTapped ("rejectFriendRequest");
		// Unity's overloaded equality makes the destroyed popup compare equal to null once the
		// last request is answered.
		RunUntil (() => popup == null, "the popup to close");
		// Dan's rejection removes his link and Bob's acceptance turns his into a friendship; Cid's
		// outgoing request is untouched.
		RunUntil (() => Connections (me) == "Bob:ACCEPTED_PLAYER_CONNECTION_STATE:False Cid:PENDING_PLAYER_CONNECTION_STATE:True", "the answers");
		Assert.Empty (Engine.Exceptions);
	}

	[Fact]
	public void LeaderboardTabsListPlayersByScore ()
	{
		Player ann = Seed ("Ann"), bob = Seed ("Bob");
		StartSignedIn ("Me", p => {
			Connect (p, ann, true);
			lock (Server.Handler.Sync) {
				Server.Handler.SetProgress (ann.Id, 1, 50);
				Server.Handler.SetProgress (bob.Id, 1, 90);
				Server.Handler.SetProgress (p.Id, 1, 70);
			}
		});
		OpenFromMenu ("ProfileScene");
		RunUntil (() => All<ScorePanel> ().Length == 3, "the global board");
		// The global board ranks by score and includes Bob, who isn't a friend; the friends board
		// drops him and ranks Me and Ann 1 and 2.
		Assert.Equal (new[] { "1 Bob 90", "2 Me 70", "3 Ann 50" }, Rows<ScorePanel> (r => r.positionLabel.text + " " + r.usernameLabel.text + " " + r.userScoreLabel.text));

		Object.FindObjectOfType<ScoreListController> ().DidChooseFriendsTab ();
		RunUntil (() => All<ScorePanel> ().Length == 2, "the friends board");
		Assert.Equal (new[] { "1 Me", "2 Ann" }, Rows<ScorePanel> (r => r.positionLabel.text + " " + r.usernameLabel.text));
		Assert.Empty (Engine.Exceptions);
	}

	[Fact]
	public void ChallengeHistoryListsFinishedRacesAndOpensTheReplayMenu ()
	{
		Player ann = Seed ("Ann"), bob = Seed ("Bob");
		StartSignedIn ("Me", p => {
			Connect (p, ann, true);
			Connect (bob, p, true);
			Finish (p, ann, 30, 40);
			Finish (bob, p, 20, 25);
			lock (Server.Handler.Sync) {
				// This challenge has no replays, so it is not among the two history rows.
				Server.Handler.generateChallenge (p.Id, bob.Id);
			}
		});
		OpenFromMenu ("ProfileScene");
		RunUntil (() => All<ChallengeHistoryCell> ().Length == 2, "the history");
		Assert.Equal (new[] { "Me(You) Ann You won", "Me(You) Bob You lost" },
			Rows<ChallengeHistoryCell> (c => c.userNameLabel.text + " " + c.opponentLabel.text + " " + c.statusLabel.text));

		var bobRace = All<ChallengeHistoryCell> ().Single (c => c.opponentLabel.text == "Bob");
		bobRace.ActionButtonTapped ();
		RunUntil (() => ActiveScene () == "ReplayMenuScene", "the replay menu");
		var entry = NavigationController.SharedController ().TopEntry ();
		// The tapped cell pushes its Race as the top navigation entry's data, and its first result
		// is Bob's.
		Assert.Equal ("Bob", ((Race)entry.data).Results.Select (r => r.Player.Profile.UserName).First ());
		Assert.Empty (Engine.Exceptions);
	}

	[Fact]
	public void PushTokenIsRegisteredAndANotificationOpensTheSceneItNames ()
	{
		// Clears earlier recorded calls so the check sees only the plugin calls made by this
		// start.
		AndroidJavaObject.ClearCalls ();
		StartSignedIn ("Me");
		Assert.Contains (AndroidJavaObject.Calls, c => c.ClassName == "net.jalrivik.belberen.gcm.AndroidGCM" && c.Method == "registerForGCM");

		GameObject.Find ("NotificationHandler").SendMessage ("ReceivedToken", "tok1,gcm");
		RunUntil (() => Registered ("tok1"), "the token at the server");
		// Refreshing registers tok2 and drops tok1 at the server.
		Notifications ().RefreshToken ("tok2");
		RunUntil (() => Registered ("tok2") && !Registered ("tok1"), "the refreshed token");

		Notifications ().ReceivedRemoteNotification (Note ("baseNotification", "FriendsScene"));
		RunUntil (() => Object.FindObjectOfType<PushNotificationPanelController> () != null, "the popup");
		var popup = Object.FindObjectOfType<PushNotificationPanelController> ();
		Assert.True (popup.isDisplayed ());
		Assert.Equal ("T B Go Later", popup.titleLabel.text + " " + popup.bodyLabel.text + " " + popup.positiveBodyText.text + " " + popup.negativeBodyText.text);
		// Button 0 is "Go", whose action names FriendsScene; the popup is destroyed on the way.
		popup.ActionButtonTapped (0);
		RunUntil (() => Object.FindObjectOfType<FriendsViewController> () != null, "the scene the action names");
		Assert.True (popup == null);
		Assert.Empty (Engine.Exceptions);
	}

	// Each viewType's popup; its button either dismisses it or opens the scene it names, and the queue then goes on.
	[Theory]
	[InlineData ("baseNotification", typeof (PushNotificationPanelController), "dismiss")]
	[InlineData ("multipleRaceNotification", typeof (EventAlertViewController), "dismiss")]
	[InlineData ("multipleFriendRequestNotification", typeof (SocialEventAlertViewController), "dismiss")]
	[InlineData ("levelUpNotification", typeof (LevelUpViewController), "dismiss")]
	[InlineData ("multipleRaceNotification", typeof (EventAlertViewController), "FriendsScene")]
	[InlineData ("multipleFriendRequestNotification", typeof (SocialEventAlertViewController), "FriendsScene")]
	[InlineData ("levelUpNotification", typeof (LevelUpViewController), "FriendsScene")]
	public void NotificationShowsThePopupItsViewTypeNamesAndItsButtonActs (string viewType, System.Type popup, string action)
	{
		// Bob's incoming request gives the player a pending request while the popups are shown.
		Player bob = Seed ("Bob");
		StartSignedIn ("Me", p => Connect (bob, p, false));
		Notifications ().ReceivedRemoteNotification (Note (viewType, action));
		RunUntil (() => Object.FindObjectOfType (popup) != null, viewType);
		((InotificationViewController)Object.FindObjectOfType (popup)).ActionButtonTapped (0);
		// A "dismiss" action leaves the player in MenuScene; any other action is the scene that
		// must open.
		RunUntil (() => Object.FindObjectOfType (popup) == null && ActiveScene () == (action == "dismiss" ? "MenuScene" : action), action);

		// A following notification must still show, proving the queue was not stalled by the
		// first.
		Notifications ().ReceivedRemoteNotification (Note ("baseNotification", "dismiss"));
		RunUntil (() => Object.FindObjectOfType<PushNotificationPanelController> () != null, "the next notification");
		Assert.Empty (Engine.Exceptions);
	}

	// A viewType the game doesn't know shows nothing, and the queue goes on to the next notification.
	[Fact]
	public void AnUnknownViewTypeShowsNothingAndTheQueueGoesOn ()
	{
		StartSignedIn ("Me");
		Notifications ().ReceivedRemoteNotification (Note ("seasonNotification", "dismiss"));
		Notifications ().ReceivedRemoteNotification (Note ("baseNotification", "dismiss"));
		RunUntil (() => Object.FindObjectOfType<PushNotificationPanelController> () != null, "the next notification");
		Assert.Empty (Engine.Exceptions);
	}

	// The plugin answers "token,type", a bare token, or a token with an empty type ("udid" then).
	[Theory]
	[InlineData ("abc,gcm")]
	[InlineData ("abc")]
	[InlineData ("abc,")]
	public void ReceivedTokenRegistersTheDeviceTokenWithItsType (string data)
	{
		StartSignedIn ("Me");
		GameObject.Find ("NotificationHandler").SendMessage ("ReceivedToken", data);
		RunUntil (() => Registered ("abc"), "the token at the server", 5);
		// The type part is dropped: "abc,gcm", "abc" and "abc," all leave "abc" as the current id.
		Assert.Equal ("abc", Notifications ().GetCurrentIID ());
	}

	[Fact]
	public void QueueIsHeldInMainSceneAndWhilePaused ()
	{
		// The server is stopped before MainScene loads; after 30 frames in MainScene the
		// notification is still not shown.
		Server.Dispose ();
		UnityEngine.SceneManagement.SceneManager.LoadScene ("MainScene");
		Engine.Run (2);
		Notifications ().ReceivedRemoteNotification (Note ("baseNotification", "dismiss"));
		Engine.Run (30);
		Assert.Null (Object.FindObjectOfType<PushNotificationPanelController> ());

		// While paused the queue holds the notification even in LoginScene; Resume shows it within
		// two frames.
		Notifications ().Pause ();
		UnityEngine.SceneManagement.SceneManager.LoadScene ("LoginScene");
		Engine.Run (30);
		Assert.Equal ("LoginScene", ActiveScene ());
		Assert.Null (Object.FindObjectOfType<PushNotificationPanelController> ());

		Notifications ().Resume ();
		Engine.Run (2);
		Assert.NotNull (Object.FindObjectOfType<PushNotificationPanelController> ());
	}

	[Fact]
	public void MatchedRaceCellShowsThePlayersPlaceByTime ()
	{
		Player ann = Seed ("Ann"), bob = Seed ("Bob");
		Player me = StartSignedIn ("Me");
		OpenFromMenu ("ProfileScene");
		// Waits for the empty-history message so the populator's own fill is finished before the
		// test fills it.
		RunUntil (() => Object.FindObjectOfType<ChallengeHistoryPopulator> ().stateLabel.text.StartsWith ("You have not"), "the empty history");
		var race = new Race { Racetype = RaceType.MATCHED_RACE_TYPE,
			Results = new List<RaceResult> { Result (ann, 30000), Result (me, 20000), Result (bob, 10000) } };
		Object.FindObjectOfType<ChallengeHistoryPopulator> ().PopulateWithChallengeList (new List<Race> { race });
		var cell = Object.FindObjectOfType<ChallengeHistoryCell> ();
		Assert.Equal ("Me Matched Race 2", cell.userNameLabel.text + " " + cell.statusLabel.text + " " + cell.racePositionLabel.text);
	}
}
