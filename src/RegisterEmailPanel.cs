using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Player;

/// <summary>
/// Registers an email and password for the local player in two server calls. Submit validates the
/// input, locks the form and changes the email. Once that succeeds, the callback changes the
/// password, and once that succeeds the scene is popped. Both calls use GameData's authentication
/// token instead of a typed password. Any failure shows a message and unlocks the form.
/// </summary>
public class RegisterEmailPanel : MonoBehaviour {

    public InputField newEmailField;
    public InputField newPasswordField;
    public MessagePanel messagePanel;
    public Text titleText;
    public Button submitButton;
    public Color errorTextColor;
    public Color messageTextColor;

    private ApiClient apiClient;

    public bool isOpenedFromChangeUsername = false;

    void Awake() {
        apiClient = ApiClient.SharedClient();
    }

    // Use this for initialization
    void Start() {
        TextFieldUpdate();
    }

    void PopScene() {
        NavigationController.SharedController().PopScene(true);
    }

    public void DidPressCancelButton() {
        // Records in GameData that forced signup is bypassed before leaving.
        GameData.SetBypassForcedSignup(true);
        PopScene();
    }

    /// <summary>
    /// Enables submit only when both fields contain text. Start runs it once, so empty fields begin
    /// with a disabled button.
    /// </summary>
    public void TextFieldUpdate() {
        if (newEmailField.text.Length > 0 && newPasswordField.text.Length > 0) {
            submitButton.interactable = true;
        } else {
            submitButton.interactable = false;
        }
    }

    public void DidPressSubmitButton() {
        if (newEmailField.text == null || newPasswordField.text == null) {
            messagePanel.ShowMessage("Enter email and password!", "You need to enter email and password to register.", "Ok");
            return;
        }

        if (!Regex.IsMatch(newEmailField.text, @"^\S+@\S+\.\S+$")) {
            messagePanel.ShowMessage("Invalid email!", "You need to enter a proper email adress!", "Ok");
            return;
        }

        // Locks the form so no second submit starts while the requests are pending. Each failure
        // branch unlocks it.
        submitButton.interactable = false;
        newEmailField.interactable = false;
        newPasswordField.interactable = false;

        ChangeEmail(GameData.SharedData().localPlayer, GameData.AuthenticationToken(), newEmailField.text, this);
    }

    public void DidPressTermsOfServiceButton() {
        URLOpener.OpenTermsOfService();
    }

    void ChangeEmail(Player localPlayer, string aToken, string anEmail, object aCallback) {
        apiClient.ChangeEmail(localPlayer, aToken, anEmail, aCallback);
    }


    void ChangePassword(Player localPlayer, string aToken, string aPassword, object aCallback) {
        ApiClient.SharedClient().ChangePassword(localPlayer, aToken, aPassword, aCallback);
    }


    public void ApiRequestCallback(bool success, string method) {
        if (method.Equals("changeEmail")) {
            if (success) {
                 GameData.SharedData().UpdatePlayer();
                 // The password is read from its field again here. The field was locked at submit,
                 // so it still holds the typed value.
                 ChangePassword(GameData.SharedData().localPlayer, GameData.AuthenticationToken(), newPasswordField.text, this);
            } else {
                 messagePanel.ShowMessage("Could not register email!", "If you have signed up with this email before, please logout and login with that email instead. Or sign up with a different email.", "Ok");
                 submitButton.interactable = true;
                 newEmailField.interactable = true;
                 newPasswordField.interactable = true;
            }

        }
        if (method.Equals("changePassword")) {
             if (success) {
                 GameData.SharedData().UpdatePlayer();
                 PopScene();

                 // When this panel was opened from the username change flow, the username scene is
                 // shown after this one is popped.
                 if (isOpenedFromChangeUsername) {
                     NavigationController.SharedController().PresentScene("ChangeUsernameScene");
                 }
             } else {
                 messagePanel.ShowMessage("Could not update password!", "Please try again later.", "Ok");
                 submitButton.interactable = true;
                 newEmailField.interactable = true;
                 newPasswordField.interactable = true;
             }

        }
    }
}
