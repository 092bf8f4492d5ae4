/*
 * Runs the login screen, which has three panels: welcome, login and password recovery. Only one
 * panel is shown at a time, and the button handlers switch between them. Login and
 * password-recovery requests go through the shared ApiClient, with this controller passed as the
 * callback receiver. Results come back through overloaded ApiRequestCallback and
 * ApiRequestException methods, and the overload that runs depends on the response or exception
 * type. A successful login stores the token and player, saves them and loads MainScene. The
 * new-user path skips login entirely and starts a tutorial race built in place.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Jalrivik.Api;
using Jalrivik.Belberen;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Gameplay;

public class LoginViewController : MonoBehaviour
{
	public InputField usernameField;
	public InputField recoveryEmailField;
	public InputField passwordField;
	public Text responseStateLabel;
	public Text recoveryResponseStateLabel;
	public Text versionString;

	public GameObject welcomePanel;
	public GameObject loginPanel;
	public GameObject recoverPasswordPanel;

	public Button recoverPasswordButton;

	/// <summary>
	/// Assigned in Start, so Start must run before any login callback arrives, because the login
	/// callback uses it.
	/// </summary>
	private GameData gameData;
	private ApiClient _apiClient;

	public void Start ()
	{
		// The client is created with this controller's authenticator, and each request below
		// passes this as the object that receives the result.
		_apiClient = ApiClient.SharedClient (new ZEDAuthenticator ());
		versionString.text = "v" + ProjectConfig.projectVersion;
		responseStateLabel.enabled = false;
		recoveryResponseStateLabel.enabled = false;
		welcomePanel.SetActive (true);
		loginPanel.SetActive (false);
		recoverPasswordPanel.SetActive (false);

		gameData = GameData.SharedData ();
		EventHandler.SharedEventHandler ().StartupScreenShow ();
	}

	public void LoginButtonTapped ()
	{
		responseStateLabel.enabled = false;
		recoveryResponseStateLabel.enabled = false;
		// When validation fails, no request is sent and the error label shown by ValidateInput
		// stays visible.
		if (!ValidateInput ()) {
			return;
		}
		_apiClient.Login (usernameField.text, passwordField.text, this);
	}

	private bool ValidateInput ()
	{
		string username = usernameField.text;
		string password = passwordField.text;

		// Only the password length is checked, and the username is not checked. For example, "ab"
		// (length 2) is rejected and "abc" passes.
		if (password.Length < 3) {
			responseStateLabel.text = "Password too short !";
			responseStateLabel.enabled = true;
			return false;
		}

		responseStateLabel.enabled = false;
		return true;
	}

	public void DidPressNewUserButton ()
	{
		welcomePanel.SetActive (false);
		loginPanel.SetActive (false);
		recoverPasswordPanel.SetActive (false);
		EventHandler.SharedEventHandler ().ClickedNewUser ();

		// The tutorial race and track are built locally rather than fetched, so this path needs no
		// login or server response.
		Race tutorialRace = new Race ();
		tutorialRace.Racetype = RaceType.TUTORIAL_RACE_TYPE;
		Track track = new Track ();
		track.Id = "0";
		track.Name = "Tutorial Track";
		track.ScenePath = "LofotenTutorialTrack";
		track.Version = "1.0";
		tutorialRace.Track = track;
		NavigationController.SharedController ().PlayRace (tutorialRace, null, 0f);
	}

	public void DidPressSupportButton ()
	{
		EmailHandler.SendSupportEmail ();
	}

	public void DidPressGotoRecoverEmailPanelButton ()
	{
		welcomePanel.SetActive (false);
		loginPanel.SetActive (false);
		recoverPasswordPanel.SetActive (true);
	}

	public void DidPressRecoverEmailButton ()
	{
		// A null or empty field shows a hint and sends nothing.
		if (recoveryEmailField.text == null || recoveryEmailField.text.Length <= 0) {
			recoveryResponseStateLabel.enabled = true;
			recoveryResponseStateLabel.text = "Please enter email in the field above";
			return;
		}

		// The button is disabled while the request is pending, which stops repeat sends; it is
		// enabled again only by the failure callback.
		recoverPasswordButton.interactable = false;

		_apiClient.RecoverPassword (recoveryEmailField.text, this);
	}

	public void DidPressGoToLoginButton ()
	{
		welcomePanel.SetActive (false);
		loginPanel.SetActive (true);
		recoverPasswordPanel.SetActive (false);
		EventHandler.SharedEventHandler ().ClickedExistingUser ();
	}

	public void DidPressTermsOfServiceButton ()
	{
		URLOpener.OpenTermsOfService ();
	}

	public void DidPressBackButton ()
	{
		// Back from recovery returns to the login panel, and back from any other panel returns to
		// the welcome panel with both error labels hidden.
		if (recoverPasswordPanel.activeSelf) {
			DidPressGoToLoginButton ();
		} else {
			responseStateLabel.enabled = false;
			recoveryResponseStateLabel.enabled = false;
			welcomePanel.SetActive (true);
			loginPanel.SetActive (false);
			recoverPasswordPanel.SetActive (false);
		}
	}

	#region ApiClientCallback

	//Login OK
	public void ApiRequestCallback (LoginResponse aResponse, string method)
	{
		// Only the "login" method is acted on, and other methods reaching this overload are
		// ignored.
		if (method.Equals ("login")) {
			GameData.SetAuthenticationToken (aResponse.OauthToken);
			gameData.UpdatePlayer (aResponse.Player);
			gameData.SaveGameToDisk ();
			gameData.InitializePurchaser ();
			// Marking the tutorial as completed lets the startup flow in MainViewController go
			// straight to syncing the player next time, instead of returning to this scene.
			GameData.SetCompletedTutorial (true);
			// Needs an object named "NotificationHandler" in the loaded scene.
			TTNotificationHandler notificationHandler = GameObject.Find ("NotificationHandler").GetComponent<TTNotificationHandler> (); 
			notificationHandler.RegisterForPushNotifications ();
            
			EventHandler.SharedEventHandler ().ExistingUserLoginSucess ();

			SceneManager.LoadSceneAsync ("MainScene");
		}
	}

	public void ApiRequestCallback (bool success, string method)
	{
		if (method.Equals ("recoverPassword")) {
			if (success) {
				// On success the button stays disabled, so the same recovery email is not sent
				// again.
				recoverPasswordButton.interactable = false;
				recoveryResponseStateLabel.enabled = true;
				recoveryResponseStateLabel.text = "Success!";
			} else {
				recoverPasswordButton.interactable = true;
				recoveryResponseStateLabel.enabled = true;
				recoveryResponseStateLabel.text = "Email not found";
			}
		}
	}

	//Wrong password
	public void ApiRequestException (InvalidPasswordServiceException ex, string method)
	{
		EventHandler.SharedEventHandler ().ExistingUserLoginFailure ();

		responseStateLabel.text = "Wrong password";
		responseStateLabel.enabled = true;
	}

	public void ApiRequestException (InternalErrorException ex, string method)
	{
		HandleServerExceptions ("Player dosen't exist or server failure", ex, method);
	}

	public void ApiRequestException (BadRequestException ex, string method)
	{
		HandleServerExceptions ("Player dosen't exist or server failure", ex, method);
	}

	private void HandleServerExceptions (string aMessage, System.Exception anException, string aMethod)
	{
		// The text and analytics event depend on the method. "simpleSignup" counts as a signup
		// failure, and every other method counts as an existing-user login failure.
		if (aMethod.Equals ("simpleSignup")) {
			responseStateLabel.text = "Server failure, please try again";
			EventHandler.SharedEventHandler ().NewUserSignupFailure ();
		} else {
			responseStateLabel.text = "Player doesn't exist or server failure";
			EventHandler.SharedEventHandler ().ExistingUserLoginFailure ();
		}

		responseStateLabel.enabled = true;
		Debug.LogError (aMethod + "raised exception: " + anException.Message);
	}

	#endregion
}
