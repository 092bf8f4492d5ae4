using System.IO;
using System.Linq;
using Jalrivik.Belberen;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Item;
using Jalrivik.Belberen.Player;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The account jobs: the login screen the start reaches, onboarding, the account panels and
/// the server message, against the server stand-in.
/// </summary>
public class AccountJobTests : GameTest
{
	/// <summary>
	/// Returns the first live object of type T, or null; the tests poll this null as meaning the
	/// screen or view is not there yet.
	/// </summary>
	static T Find<T> () where T : Object
	{
		return Object.FindObjectOfType<T> ();
	}

	// The start: MainScene gets the config and, with no token, pushes LoginScene.
	static LoginViewController BootToLogin ()
	{
		// Waits for both the scene switch and the controller, since the scene can be active before
		// its objects exist; Engine.Run (2) lets the screen run further before the test touches
		// its fields.
		SceneManager.LoadScene ("MainScene");
		RunUntil (() => ActiveScene () == "LoginScene" && Find<LoginViewController> () != null, "LoginScene");
		Engine.Run (2);
		return Find<LoginViewController> ();
	}

	// What a first start leaves (config, player, token, tutorial done), then the start reaches the menu.
	void BootToMenu (LoginResponse account)
	{
		// The config comes straight from the handler rather than over HTTP, and the player is
		// saved to disk, so the start finds a returning user and never shows login.
		GameData data = GameData.SharedData ();
		data.UpdateConfig (Server.Handler.getConfig (new ConfigRequest ()));
		data.UpdatePlayer (account.Player);
		data.SaveGameToDisk ();
		GameData.SetAuthenticationToken (account.OauthToken);
		GameData.SetCompletedTutorial (true);
		SceneManager.LoadScene ("MainScene");
		RunUntil (() => ActiveScene () == "MenuScene" && Find<MainMenu> () != null, "MenuScene");
		Engine.Run (2);
	}

	/// <summary>
	/// Creates an account with an email, the password "secret" and a username, then logs in; the
	/// change tests type "secret" as the current password, so it must stay in step with this.
	/// </summary>
	LoginResponse Registered ()
	{
		Server.Handler.CreateAccount ("racer@example.com", "secret", "Racer");
		return Server.Handler.login ("racer@example.com", "secret");
	}

	/// <summary>
	/// Pushes the scene over whatever is currently shown and waits until its controller of type T
	/// exists.
	/// </summary>
	static T Present<T> (string scene) where T : Object
	{
		NavigationController.SharedController ().PresentScene (scene);
		RunUntil (() => Find<T> () != null, scene);
		Engine.Run (2);
		return Find<T> ();
	}

	/// <summary>
	/// Counts real time rather than frames, because server replies arrive on other threads; the 5
	/// ms sleep gives those threads time between frames.
	/// </summary>
	static void RunFor (int milliseconds)
	{
		System.DateTime end = System.DateTime.UtcNow.AddMilliseconds (milliseconds);
		while (System.DateTime.UtcNow < end) {
			Engine.Frame ();
			System.Threading.Thread.Sleep (5);
		}
	}

	// ---- log in ----

	[Fact]
	public void LoginWithARegisteredAccountStoresTheTokenSavesAndSyncsToTheMenu ()
	{
		// This account has no username; only the email and password are used to log in.
		Player player = Server.Handler.CreateAccount ("racer@example.com", "secret");
		LoginViewController login = BootToLogin ();
		login.usernameField.text = "racer@example.com";
		login.passwordField.text = "secret";
		// The tap only starts the request; the reply and the switch to the menu come later, while
		// frames are pumped.
		login.LoginButtonTapped ();
		RunUntil (() => ActiveScene () == "MenuScene", "MenuScene");

		// A second login must return the same token that the game stored, so the handler is
		// expected to reuse the token for the same account.
		Assert.Equal (Server.Handler.login ("racer@example.com", "secret").OauthToken, GameData.AuthenticationToken ());
		Assert.True (GameData.GetCompletedTutorial ());
		// The save lands in the GameData folder under the persistent data path, which the engine
		// derives from BELBEREN_DATA.
		Assert.True (File.Exists (Path.Combine (Application.persistentDataPath, "GameData", "user.bin")));
		Assert.Equal (player.Id, GameData.SharedData ().localPlayer.Id);
	}

	/// <summary>
	/// Covers two refusals: a known email with the wrong password, and an email that has no
	/// account; the token stays the empty string, which is what GameData returns while logged out.
	/// </summary>
	[Theory]
	[InlineData ("racer@example.com", "nope", "Wrong password")]
	[InlineData ("someone@example.com", "secret", "Player doesn't exist or server failure")]
	public void LoginRefusedByTheServerShowsWhy (string email, string password, string shown)
	{
		Server.Handler.CreateAccount ("racer@example.com", "secret");
		LoginViewController login = BootToLogin ();
		login.usernameField.text = email;
		login.passwordField.text = password;
		login.LoginButtonTapped ();
		RunUntil (() => login.responseStateLabel.enabled, "login answer");
		Assert.Equal (shown, login.responseStateLabel.text);
		Assert.Equal ("", GameData.AuthenticationToken ());
	}

	/// <summary>
	/// Tests the length boundary: 2 characters is refused and 3 is sent; the account is created
	/// with the same password, so the longer case really can log in.
	/// </summary>
	[Theory]
	[InlineData ("ab", false)]
	[InlineData ("abc", true)]
	public void LoginSendsOnlyAPasswordOfThreeOrMoreCharacters (string password, bool sent)
	{
		Server.Handler.CreateAccount ("racer@example.com", password);
		LoginViewController login = BootToLogin ();
		login.usernameField.text = "racer@example.com";
		login.passwordField.text = password;
		login.LoginButtonTapped ();
		// Checked right after the tap with no frame run, so the too-short message must be set
		// synchronously, before any request could go out.
		Assert.Equal (!sent, login.responseStateLabel.enabled && login.responseStateLabel.text == "Password too short !");
		// Half a second gives the 3-character login time to return a token; for the 2-character
		// case, the token staying empty shows nothing was sent.
		RunFor (500);
		Assert.Equal (sent, GameData.AuthenticationToken () != "");
	}

	// ---- recover password ----

	[Fact]
	public void RecoveringAKnownEmailSucceedsAndBackReturnsToLogin ()
	{
		Server.Handler.CreateAccount ("racer@example.com", "secret");
		LoginViewController login = BootToLogin ();
		login.DidPressGotoRecoverEmailPanelButton ();
		Assert.True (login.recoverPasswordPanel.activeSelf);
		login.recoveryEmailField.text = "racer@example.com";
		login.DidPressRecoverEmailButton ();
		// The button is switched off while the request is out, so the same email cannot be sent
		// twice.
		Assert.False (login.recoverPasswordButton.interactable);
		RunUntil (() => login.recoveryResponseStateLabel.enabled, "recoverPassword");
		Assert.Equal ("Success!", login.recoveryResponseStateLabel.text);

		// Each Back press steps one panel up: from recovery to login, then from login to the
		// welcome panel.
		login.DidPressBackButton ();
		Assert.True (login.loginPanel.activeSelf);
		Assert.False (login.recoverPasswordPanel.activeSelf);
		login.DidPressBackButton ();
		Assert.True (login.welcomePanel.activeSelf);
		Assert.False (login.loginPanel.activeSelf);
	}

	/// <summary>
	/// Both the server's "not found" answer and the empty-field message must leave the button
	/// usable again, so the user can correct the email.
	/// </summary>
	[Theory]
	[InlineData ("nobody@example.com", "Email not found")]
	[InlineData ("", "Please enter email in the field above")]
	public void RecoveringAnUnknownOrEmptyEmailSaysSoAndLeavesTheButtonOn (string email, string shown)
	{
		LoginViewController login = BootToLogin ();
		login.DidPressGotoRecoverEmailPanelButton ();
		login.recoveryEmailField.text = email;
		login.DidPressRecoverEmailButton ();
		RunUntil (() => login.recoveryResponseStateLabel.enabled, "recovery answer");
		Assert.Equal (shown, login.recoveryResponseStateLabel.text);
		Assert.True (login.recoverPasswordButton.interactable);
	}

	// ---- new user, support and terms ----

	[Fact]
	public void NewUserStartsTheTutorialRace ()
	{
		// Starting as a new user goes straight into the tutorial track; the top navigation entry
		// has to be marked as a race of the tutorial type.
		LoginViewController login = BootToLogin ();
		login.DidPressNewUserButton ();
		RunUntil (() => ActiveScene () == "LofotenTutorialTrack", "tutorial track");
		NavigationStackEntry top = NavigationController.SharedController ().TopEntry ();
		Assert.Equal (RaceType.TUTORIAL_RACE_TYPE, top.raceType);
		Assert.True (top.isRace);
	}

	/// <summary>
	/// Engine.OpenedURLs records each address instead of opening it; a count of 2 shows each button
	/// opens exactly one.
	/// </summary>
	[Fact]
	public void SupportAndTermsOpenTheirAddresses ()
	{
		LoginViewController login = BootToLogin ();
		login.DidPressSupportButton ();
		login.DidPressTermsOfServiceButton ();
		Assert.Equal (2, Engine.OpenedURLs.Count);
		Assert.StartsWith ("mailto:help@support.example?subject=", Engine.OpenedURLs[0]);
		// The support mail subject ends with an encoded space, "v" and the project version, so
		// support can see which build wrote.
		Assert.EndsWith ("%20v" + ProjectConfig.projectVersion, Engine.OpenedURLs[0]);
		Assert.Equal ("http://www.game-site.example/Terms_of_Service.html?appid=belberen.android&app_version=" + ProjectConfig.projectVersion, Engine.OpenedURLs[1]);
	}

	// ---- onboarding ----

	// The tutorial race ends by presenting the wizard over the track; here over the login screen.
	static NewPlayerSignupController OpenWizard ()
	{
		// Boots to the login screen first, so the wizard is pushed over a normal navigation stack
		// with a config already loaded.
		BootToLogin ();
		return Present<NewPlayerSignupController> ("NewPlayerWizard");
	}

	[Fact]
	public void OnboardingSignsUpShowsRewardsPicksACarAndReturnsToTheGame ()
	{
		// Clears the recorded events so that only this test's events are compared at the end.
		GameAnalyticsSDK.GA_Events.Clear ();
		NewPlayerSignupController wizard = OpenWizard ();
		// Opening the wizard signs up a guest on its own; the welcome view appears only after that
		// signup succeeds, and the guest then exists on the server with a token stored.
		RunUntil (() => wizard.welcomeMessageView.activeSelf, "simple signup");
		Player guest = GameData.SharedData ().localPlayer;
		Assert.Equal (Server.Handler.getPlayer (guest.Id).Id, guest.Id);
		Assert.NotEqual ("", GameData.AuthenticationToken ());
		Transform tiles = wizard.welcomeMessageView.GetComponent<WelcomeMessageController> ().itemScrollView.transform;
		// The wizard shows two tiles beyond the server's level 0 items; with 3 unlocked items the
		// scroll view must reach 5 children.
		int rewards = Server.Handler.getItemsUnlockedAtLevel (0, guest.Id).Items.Count + 2;
		RunUntil (() => tiles.childCount == rewards, "level 0 rewards");

		wizard.DidPressPickCarButton ();
		VehiclePickerController picker = wizard.vehicleSelectorView.GetComponent<VehiclePickerController> ();
		Transform cells = picker.vehiclePickerListPopulator.itemListPanel.transform;
		RunUntil (() => cells.childCount > 0, "vehicle list");
		// Takes the first vehicle cell. Clicking it opens the detail panel, and pressing its
		// button buys the car; the finished view appears once the purchase is done.
		ItemPanel cell = cells.GetChild (0).GetComponent<ItemPanel> ();
		cell.OnClick ();
		Assert.True (picker.horizontalShopDetailPanelController.gameObject.activeSelf);
		picker.horizontalShopDetailPanelController.ButtonPressed ();
		RunUntil (() => wizard.finishedView.activeSelf, "car purchase");
		// The server must list exactly one vehicle with this id, and it must be equipped; the
		// tutorial flag is set by this point.
		Assert.True (Server.Handler.getItems (ItemClass.VEHICLE, guest.Id).Single (i => i.Id == cell.GetItem ().Id).Equipped);
		Assert.True (GameData.GetCompletedTutorial ());

		wizard.DidPressFinishButton ();
		RunUntil (() => ActiveScene () == "MenuScene", "menu after onboarding");
		// Each screen and the chosen car send their own event.
		string car = cell.GetItem ().Id;
		// Keeps only the Tutorial events and compares them in order; the click and the choice both
		// carry the car id after a colon.
		Assert.Equal (new[] { "TutorialShowRewardPanel", "TutorialShowCarSelectionPanel", "TutorialCarSelectionClicked:" + car, "TutorialCarSelectionChosen:" + car, "TutorialShowPlayerCardPanel" },
			GameAnalyticsSDK.GA_Events.Recorded.Select (e => e.Name).Where (n => n.StartsWith ("TutorialShow") || n.StartsWith ("TutorialCar")));
	}

	[Fact]
	public void OnboardingSignupFailureOffersARetryThatSignsUp ()
	{
		// The port is kept before the server is disposed, so that a failing server and then a real
		// one can be started on the same address.
		LoginViewController login = BootToLogin ();
		int port = Server.Port;
		Server.Dispose ();
		NewPlayerSignupController wizard = Present<NewPlayerSignupController> ("NewPlayerWizard");
		InitialMessageController initial = wizard.initialMessageView.GetComponent<InitialMessageController> ();
		// With nothing listening, signup fails at the connection; the wizard shows its retry
		// button and message and hides the spinner.
		RunUntil (() => initial.retryButton.gameObject.activeSelf, "signup failure");
		Assert.Equal ("Cannot setup your profile at the moment, try again?", initial.statusLabel.text);
		Assert.False (initial.loadingIndicator.activeSelf);

		// A server that answers with its own error: the wizard shows the text for it.
		using (ServeFailures (port)) {
			wizard.DidPressAPIErrorRetryButton ();
			RunUntil (() => initial.retryButton.gameObject.activeSelf, "the server's error");
			Assert.Equal ("An Error occured, please try again", initial.statusLabel.text);
		}
		// The normal handler is served again on the same port. The retry hides its button at once,
		// before any frame, and the next signup attempt succeeds.
		using (GameServer.GameServerHost again = GameServer.GameServerHost.Start (port, Server.Handler)) {
			wizard.DidPressAPIErrorRetryButton ();
			Assert.False (initial.retryButton.gameObject.activeSelf);
			RunUntil (() => wizard.welcomeMessageView.activeSelf, "retried signup");
		}
	}

	/// <summary>Every call the service receives throws its InternalErrorException.</summary>
	public class FailingService : System.Reflection.DispatchProxy
	{
		/// <summary>
		/// Each method of the service interface throws the service's own exception; the processor
		/// writes that as the reply, so the client gets an answer rather than a dropped connection.
		/// </summary>
		protected override object Invoke (System.Reflection.MethodInfo method, object[] args)
		{
			throw new Jalrivik.Api.InternalErrorException ();
		}
	}

	/// <summary>Serves the game's own processor over a failing service on the port, until disposed.</summary>
	static System.Net.HttpListener ServeFailures (int port)
	{
		// Listens on the loopback address at the given port. The caller disposes the returned
		// listener, which makes the blocked GetContext throw and ends the loop below.
		var listener = new System.Net.HttpListener ();
		listener.Prefixes.Add ("http://127.0.0.1:" + port + "/");
		listener.Start ();
		var processor = new BelberenService.Processor (System.Reflection.DispatchProxy.Create<BelberenService.Iface, FailingService> ());
		System.Threading.Tasks.Task.Run (() => {
			try {
				while (true) {
					System.Net.HttpListenerContext context = listener.GetContext ();
					var output = new Thrift.Transport.TMemoryBuffer ();
					// Each HTTP request carries one binary-protocol call; its body is read from
					// the request stream and the reply is built in memory.
					processor.Process (new Thrift.Protocol.TBinaryProtocol (new Thrift.Transport.TStreamTransport (context.Request.InputStream, null)), new Thrift.Protocol.TBinaryProtocol (output));
					// Sends the bytes written to the memory buffer as the response body, then
					// closes the response so the client sees the reply end.
					byte[] reply = output.GetBuffer ();
					context.Response.OutputStream.Write (reply, 0, reply.Length);
					context.Response.Close ();
				}
			} catch (System.Exception) {
				// stopped
			}
		});
		return listener;
	}

	// ---- pick a username ----

	[Fact]
	public void PickingATakenUsernameShowsItsError ()
	{
		// Another account already owns the name "Taken", so the server must refuse it.
		Server.Handler.CreateAccount ("other@example.com", "secret", "Taken");
		NewPlayerSignupController wizard = OpenWizard ();
		RunUntil (() => wizard.welcomeMessageView.activeSelf, "simple signup");
		// Skips the car choice and goes to the finished view, which holds the username picker.
		wizard.DidSelectCar ();
		Engine.Run (2);
		SignupMessageController picker = wizard.finishedView.GetComponentInChildren<SignupMessageController> ();
		// The button stays off until the field is edited and validated.
		Assert.False (picker.changeUsernameButton.interactable);
		picker.usernameField.text = "Taken";
		picker.TextFieldValueChanged ();
		Assert.True (picker.changeUsernameButton.interactable);
		picker.TappedActionButton ();
		RunUntil (() => picker.availabilityLabel.text != "", "changeUsername");
		Assert.Equal ("Username already in use", picker.availabilityLabel.text);
		// After a refusal the button turns off again until the name is edited.
		Assert.False (picker.changeUsernameButton.interactable);
	}

	/// <summary>
	/// An empty name and the placeholder "UserName" both ask for a choice. 1 and 31 characters fail
	/// the length check, a space is an invalid character, and 2 and 30 characters pass.
	/// </summary>
	[Theory]
	[InlineData ("", "Please select a username!")]
	[InlineData ("UserName", "Please select a username!")]
	[InlineData ("a", "Username should be between 2 and 30 characters long")]
	[InlineData ("abcdefghijklmnopqrstuvwxyz12345", "Username should be between 2 and 30 characters long")]
	[InlineData ("racer 42", "Invalid characters")]
	[InlineData ("ab", null)]
	[InlineData ("abcdefghijklmnopqrstuvwxyz1234", null)]
	public void UsernameRuleEnablesTheButtonOnlyForTwoToThirtyLettersOrDigits (string name, string error)
	{
		SignupMessageController picker = null;
		// Built on a bare object with no scene and no server, so these checks show the rule is
		// applied locally.
		Engine.Build (() => picker = new GameObject ("SignupMessage").AddComponent<SignupMessageController> ());
		picker.usernameField.text = name;
		picker.TextFieldValueChanged ();
		Assert.Equal (error ?? "", picker.availabilityLabel.text);
		Assert.Equal (error == null, picker.changeUsernameButton.interactable);
	}

	// ---- register email and password ----

	[Fact]
	public void RegisteringAGuestChangesEmailAndPasswordOnTheServer ()
	{
		// A guest made by simpleSignup has no email to log in with, so the register panel is the
		// way to add one.
		LoginResponse guest = Server.Handler.simpleSignup ();
		BootToMenu (guest);
		RegisterEmailPanel panel = Present<RegisterEmailPanel> ("RegisterUserScene");
		Assert.False (panel.submitButton.interactable);
		panel.newEmailField.text = "guest@example.com";
		panel.newPasswordField.text = "secret";
		panel.TextFieldUpdate ();
		Assert.True (panel.submitButton.interactable);
		panel.DidPressSubmitButton ();
		RunUntil (() => Find<RegisterEmailPanel> () == null && ActiveScene () == "MenuScene" && Find<MainMenu> () != null, "register and pop");
		// Logging in with the new email and password must return the guest's own player id, so the
		// account was changed, not replaced.
		Assert.Equal (guest.Player.Id, Server.Handler.login ("guest@example.com", "secret").Player.Id);
	}

	/// <summary>
	/// Three bad emails: no part after the dot, a space inside, and nothing before the @.
	/// </summary>
	[Theory]
	[InlineData ("guest@example")]
	[InlineData ("guest example@mail.com")]
	[InlineData ("@example.com")]
	public void RegisteringRefusesABadEmailBeforeSending (string email)
	{
		LoginResponse guest = Server.Handler.simpleSignup ();
		BootToMenu (guest);
		RegisterEmailPanel panel = Present<RegisterEmailPanel> ("RegisterUserScene");
		panel.newEmailField.text = email;
		panel.newPasswordField.text = "secret";
		panel.TextFieldUpdate ();
		panel.DidPressSubmitButton ();
		Assert.True (panel.messagePanel.gameObject.activeSelf);
		Assert.Equal ("Invalid email!", panel.messagePanel.titleText.text);
		Assert.True (panel.submitButton.interactable);
		// After 300 ms the server still holds the guest's old email, so the bad address was never
		// sent.
		RunFor (300);
		Assert.Equal (guest.Player.Email, Server.Handler.getPlayer (guest.Player.Id).Email);
	}

	[Fact]
	public void CancellingRegistrationSetsTheBypassFlag ()
	{
		// The bypass flag is set in the cancel handler itself, before any frame runs; the panel is
		// popped afterwards.
		BootToMenu (Server.Handler.simpleSignup ());
		RegisterEmailPanel panel = Present<RegisterEmailPanel> ("RegisterUserScene");
		panel.DidPressCancelButton ();
		Assert.True (GameData.GetBypassForcedSignup ());
		RunUntil (() => Find<RegisterEmailPanel> () == null && Find<MainMenu> () != null, "menu again");
	}

	// ---- change email, password, username ----

	[Fact]
	public void ChangingEmailPasswordAndUsernameThroughTheirPanels ()
	{
		// Order matters: the password changes before the username, so the username change has to
		// send the new password.
		BootToMenu (Registered ());

		ChangeEmailPanel email = Present<ChangeEmailPanel> ("ChangeEmailScene");
		email.newEmailField.text = "new@example.com";
		email.passwordField.text = "secret";
		email.DidPressSubmitButton ();
		RunUntil (() => Find<ChangeEmailPanel> () == null && Find<MainMenu> () != null, "changeEmail");

		ChangePasswordPanel password = Present<ChangePasswordPanel> ("ChangePasswordScene");
		password.oldPasswordField.text = "secret";
		password.passwordField.text = "secret2";
		password.DidPressSubmitButton ();
		RunUntil (() => Find<ChangePasswordPanel> () == null && Find<MainMenu> () != null, "changePassword");

		ChangeUsernamePanel username = Present<ChangeUsernamePanel> ("ChangeUsernameScene");
		username.newUsernameField.text = "Speedy";
		username.passwordField.text = "secret2";
		username.DidPressSubmitButton ();
		RunUntil (() => Find<ChangeUsernamePanel> () == null && Find<MainMenu> () != null, "changeUsername");

		Player changed = Server.Handler.login ("new@example.com", "secret2").Player;
		Assert.Equal ("Speedy", changed.Profile.UserName);
		// The local player picks up the new name only after a later refresh, so the test waits for
		// it.
		RunUntil (() => GameData.SharedData ().localPlayer.Profile.UserName == "Speedy", "player refresh");
	}

	[Fact]
	public void AChangeWithTheWrongPasswordIsRefusedAndRecoverySendsTheMail ()
	{
		// A wrong password must leave the server's email unchanged; the panel also offers password
		// recovery.
		BootToMenu (Registered ());
		ChangeEmailPanel panel = Present<ChangeEmailPanel> ("ChangeEmailScene");
		panel.newEmailField.text = "new@example.com";
		panel.passwordField.text = "wrong";
		panel.DidPressSubmitButton ();
		RunUntil (() => panel.messageText.text != "", "changeEmail");
		Assert.Equal ("Incorrect password, please try again", panel.messageText.text);
		Assert.Equal ("racer@example.com", Server.Handler.getPlayer (GameData.SharedData ().localPlayer.Id).Email);

		panel.DidPressRecoverPasswordButton ();
		RunUntil (() => panel.messageText.text == "Recovery email sent", "recoverPassword");
	}

	// ---- server message ----

	[Fact]
	public void AServerMessageShowsItsTextAndResponseAndDismisses ()
	{
		// MainScene shows the message before moving on. The view sits under a Canvas, and
		// dismissing it detaches the view and lets the start continue to login.
		Server.Handler.SetServerMessage ("Welcome back", "New tracks this week", "Great");
		SceneManager.LoadScene ("MainScene");
		RunUntil (() => Find<MessageView> () != null, "server message");
		MessageView view = Find<MessageView> ();
		Assert.Equal ("Welcome back", view.titleLabel.text);
		Assert.Equal ("New tracks this week", view.bodyLabel.text);
		Assert.Equal ("Great", view.dismissButton.GetComponentInChildren<Text> ().text);
		Assert.NotNull (view.transform.parent.GetComponent<Canvas> ());

		view.DidTapDismiss ();
		Assert.Null (view.transform.parent);
		RunUntil (() => ActiveScene () == "LoginScene", "login after the message");
	}

	[Fact]
	public void AMessageWithoutResponsesBlocksTheGame ()
	{
		// With no response text the dismiss button is hidden. After half a second the start is
		// still in MainScene, so the message blocks the game.
		Server.Handler.SetServerMessage ("Maintenance", "Back soon");
		SceneManager.LoadScene ("MainScene");
		RunUntil (() => Find<MessageView> () != null, "server message");
		Assert.False (Find<MessageView> ().dismissButton.gameObject.activeSelf);
		RunFor (500);
		Assert.Equal ("MainScene", ActiveScene ());
	}
}
