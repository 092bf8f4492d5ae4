/*
 * Starts the game from MainScene and follows its loading screen through the config update,
 * authentication and player sync into LoginScene or MenuScene. While frames run, Boot records each
 * change of status text and progress into statuses, so each test compares the whole sequence.
 * SavedPlayer writes what a previous start would leave, then resets the engine and registers the
 * scenes again, so it must come before Boot. The menu test also checks the challenge badge, that a
 * scene push keeps one LocalRequestQueueHandler, and that reloading content returns to MainScene.
 */
using System.Collections.Generic;
using System.IO;
using Jalrivik.Belberen;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Player;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Boot and sync, and the main menu, from the start's MainScene.
/// </summary>
public class BootJobTests : GameTest
{
	/// <summary>
	/// Filled by Boot with each status-and-progress pair, skipping any pair equal to the last
	/// entry.
	/// </summary>
	readonly List<string> statuses = new List<string> ();

	/// <summary>Loads MainScene as the start does and runs frames, noting each loading status and progress.</summary>
	void Boot (System.Func<bool> until, string what)
	{
		SceneManager.LoadScene ("MainScene");
		RunUntil (() => {
			MainViewController main = Object.FindObjectOfType<MainViewController> ();
			// Null until MainViewController exists; otherwise the label text and the indicator
			// size, e.g. "Syncing player 0.4".
			string status = main != null ? main.loadingScreenController.statusLabel.text + " " + main.loadingScreenController.progressIndicator.size : null;
			if (status != null && (statuses.Count == 0 || statuses [statuses.Count - 1] != status)) {
				statuses.Add (status);
			}
			return until ();
		}, what);
	}

	/// <summary>What an earlier start left: a saved player and config, its token, a finished tutorial.</summary>
	Player SavedPlayer ()
	{
		Player player = Server.Handler.CreateAccount ("racer@example.com", "secret", "Racer");
		GameData data = GameData.SharedData ();
		data.UpdateConfig (Server.Handler.getConfig (new ConfigRequest ()));
		data.localPlayer = player;
		data.SaveGameToDisk ();
		GameData.SetAuthenticationToken (Server.Handler.login ("racer@example.com", "secret").OauthToken);
		GameData.SetCompletedTutorial (true);
		// Reset after saving so the start reads back what was saved; the scenes must then be
		// registered again.
		Engine.Reset ();
		GameScenes.Register ();
		return player;
	}

	[Fact]
	public void FirstStartAsksForAuthenticationAndOpensLogin ()
	{
		Boot (() => ActiveScene () == "LoginScene", "LoginScene");
		Assert.Equal (new[] { "Updating game config 0.2", "Authentication needed 0.2" }, statuses);
		Assert.NotNull (Object.FindObjectOfType<LoginViewController> ());
	}

	[Fact]
	public void SavedPlayerSyncsAndOpensTheMenu ()
	{
		Player player = SavedPlayer ();
		// A bank of 999 on the server makes the sync visible: only a fetched player shows 999.
		Server.Handler.SetBank (player.Id, 999, 3);
		Boot (() => ActiveScene () == "MenuScene", "MenuScene");
		Assert.Equal (new[] { "Updating game config 0.2", "Syncing player 0.4", "Getting Pending challenges 0.6", "Got 0 new challenges 0.6" }, statuses);
		GameData data = GameData.SharedData ();
		Assert.Equal (999, data.localPlayer.Bank.SoftCurrency);
		Assert.NotNull (data.GetPurchaser ());
		Assert.True (File.Exists (Path.Combine (Application.persistentDataPath, "GameData", "user.bin")));
	}

	[Fact]
	public void UnreachableServerRetriesOnceSilentlyThenOffersTheRetryButton ()
	{
		Server.Dispose ();
		Boot (() => Object.FindObjectOfType<MainViewController> () != null && Object.FindObjectOfType<MainViewController> ().retryButton.activeSelf, "retry button");
		// 0.2 then 0.4 on the same text is one silent retry; the error then sets progress to 0.
		Assert.Equal (new[] { "Updating game config 0.2", "Updating game config 0.4", "Can't connect to game servers, please check your connectivity or try again later 0" }, statuses);

		using (GameServer.GameServerHost again = GameServer.GameServerHost.Start ()) {
			// The new host has its own endpoint, which the game must use before the retry.
			ProjectConfig.apiEndPoint = again.Endpoint;
			Object.FindObjectOfType<MainViewController> ().RetryButtonPressed ();
			RunUntil (() => ActiveScene () == "LoginScene", "LoginScene after retry");
		}
	}

	void ChallengeFrom (Player challenger, Player me)
	{
		lock (Server.Handler.Sync) {
			// Creates the challenge and submits its replay while holding the handler's lock.
			Server.Handler.submitReplay (challenger.Id, Server.Handler.generateChallenge (challenger.Id, me.Id).Id, new Replay ());
		}
	}

	[Fact]
	public void MenuShowsThePlayerAndPendingChallengesKeepsOneRequestQueueAndPushesScenes ()
	{
		Player me = SavedPlayer ();
		Player bob = Server.Handler.CreateAccount ("bob@example.com", "secret", "Bob");
		Server.Handler.MakeFriends (bob.Id, me.Id);
		ChallengeFrom (bob, me);
		ChallengeFrom (bob, me);
		Boot (() => ActiveScene () == "MenuScene", "MenuScene");
		MainMenu menu = Object.FindObjectOfType<MainMenu> ();
		Assert.NotNull (GameObject.Find ("LocalRequestQueueHandler"));
		// The two challenges made before boot show as "2".
		Assert.Equal ("2", menu.challengeRequestText.text);
		Assert.True (menu.challengeRequestText.gameObject.activeSelf && menu.challengeRequestBadgeBG.gameObject.activeSelf);
		// More than one challenge greets the player with the challenge popup.
		RunUntil (() => Object.FindObjectOfType<EventAlertViewController> () != null, "the challenge popup");
		ChallengeFrom (bob, me);
		GameData.SharedData ().UpdatePendingChallenges ();
		RunUntil (() => menu.challengeRequestText.text == "3", "the third challenge on the badge");
		// An empty pending list hides both the count and its background.
		GameData.SharedData ().UpdatePendingChallenges (new List<Race> ());
		Assert.False (menu.challengeRequestText.gameObject.activeSelf || menu.challengeRequestBadgeBG.gameObject.activeSelf);

		menu.OnTransitionButton ("GarageScene");
		RunUntil (() => ActiveScene () == "GarageScene", "GarageScene");
		NavigationController.SharedController ().PopScene (true);
		RunUntil (() => ActiveScene () == "MenuScene", "back to MenuScene");
		// Going to GarageScene and back leaves a single queue handler.
		Assert.Single (Object.FindObjectsOfType<LocalRequestQueueHandler> ());

		Object.FindObjectOfType<MainMenu> ().ForceReloadContentButtonTapped ();
		RunUntil (() => ActiveScene () == "MainScene", "MainScene");
	}
}
