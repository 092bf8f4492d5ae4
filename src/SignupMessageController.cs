/*
 * Handles the username choice during signup. It checks the field on every edit and enables the
 * submit button only after all checks pass, then sends the change request with the stored auth
 * token. Server errors from the API client come back through the ApiRequestException overloads,
 * which show red text and leave the button disabled.
 */
using UnityEngine;
using Jalrivik.Api;
using Jalrivik.Model.Currency;
using Jalrivik.Belberen.Item;
using Jalrivik.Belberen.Player;

public class SignupMessageController : MonoBehaviour {

    private ApiClient apiClient;
    private Jalrivik.Belberen.Player.Player localPlayer;
    public UnityEngine.UI.InputField usernameField;
    public UnityEngine.UI.Text usernamePlaceholder;
    public UnityEngine.UI.Text availabilityLabel;
    public NewPlayerSignupController signupController;
    public UnityEngine.UI.Button changeUsernameButton;

	void Start () {
        apiClient = ApiClient.SharedClient();
		localPlayer = GameData.SharedData ().localPlayer;

        usernamePlaceholder.text = "Pick a username!";
        // Clearing the label turns the button on, so it is turned off again on the next line and
        // stays locked until the first valid edit.
        DisplayMesage(string.Empty);
        changeUsernameButton.interactable = false;
	}
	

    public void TappedActionButton()
    {
        // The button is disabled on tap, and only a later passing check in TextFieldValueChanged
        // enables it again.
        changeUsernameButton.interactable = false;
        EventHandler.SharedEventHandler().TutorialNameSelectionNameChosen(false);
        string newUsername = usernameField.text;
        string token = GameData.AuthenticationToken();

        apiClient.ChangeUsername(localPlayer, token,newUsername, this);
        
    }

    private void DisplayError(string anError)
    {
        availabilityLabel.color = Color.red;
        availabilityLabel.text = anError;
        changeUsernameButton.interactable = false;
    }

    private void DisplayMesage(string aMessage)
    {
        availabilityLabel.color = Color.green;
        availabilityLabel.text = aMessage;
        changeUsernameButton.interactable = true;
    }
	
    public void TextFieldValueChanged()
    {
        // Checks run in order and stop at the first failure, and each passing step clears the
        // label and enables the button. For example, "a" fails the 2 to 30 length check, "Ab_1"
        // passes the length check but fails the letters-and-digits pattern, and "UserName" fails
        // the case-insensitive "username" check.
        if (usernameField.text.Length == 0 || usernameField.text.ToLower() == "username")
        {
            DisplayError("Please select a username!");
            return;
        }

        DisplayMesage(string.Empty);

        if (usernameField.text.Length < 2 || usernameField.text.Length > 30)
        {
            DisplayError("Username should be between 2 and 30 characters long");
            return;
        }

        DisplayMesage(string.Empty);

        if (!System.Text.RegularExpressions.Regex.IsMatch(usernameField.text, @"^[a-zA-Z0-9]*$"))
        {
            DisplayError("Invalid characters");
            return;
        }
    }

    #region API callbacks

    public void ApiRequestException(Jalrivik.Belberen.UserAlreadyExistsServiceException ex, string aMethod)
    {
        HandleServerFailure("Username already in use", ex, aMethod);
    }

    public void ApiRequestException(InternalErrorException ex, string aMethod)
    {
        HandleServerFailure("Error:Please try again", ex, aMethod);
    }

    public void ApiRequestException(BadRequestException ex, string aMethod)
    {
        HandleServerFailure("Invalid username, please select another one", ex, aMethod);
    }

    private void HandleServerFailure(string aMessage, System.Exception ex, string aMethod)
    {
        DisplayError(aMessage);
        Debug.LogError(aMethod + " raised exception: " + ex.Message);
        EventHandler.SharedEventHandler().TutorialNameSelectionChangeNameFailure();
    }
    #endregion
}
