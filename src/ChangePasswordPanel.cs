using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Player;

/// <summary>
/// A form for changing the local player's password. Submit sends the old and the new password
/// through the shared ApiClient, which answers through ApiRequestCallback keyed by method name. The
/// recovery button shares that callback. On success the player data is refreshed and the scene is
/// popped. Failures show a message in the error colour.
/// </summary>
public class ChangePasswordPanel : MonoBehaviour {

    public InputField oldPasswordField;
    public InputField passwordField;
    public Text messageText;
    public Button cancelButton;
    public Button submitButton;
    public Color errorTextColor;
    public Color messageTextColor;

    void Awake() {
        messageText.text = string.Empty;
    }


    /// <summary>
    /// Recovery goes to the email stored for the local player.
    /// </summary>
    public void DidPressRecoverPasswordButton() {
        string email = GameData.SharedData().localPlayer.Email;
        ApiClient.SharedClient().RecoverPassword(email, this);
    }

    public void DidPressCancelButton() {
        NavigationController.SharedController().PopScene(true);
    }

    public void DidPressSubmitButton() {
        ApiClient.SharedClient().ChangePassword(GameData.SharedData().localPlayer, oldPasswordField.text, passwordField.text, this);
    }

    /// <summary>
    /// Callbacks for method names other than "changePassword" and "recoverPassword" change nothing.
    /// </summary>
    public void ApiRequestCallback(bool success, string method) {
        if (method.Equals("changePassword")) {
            if (success) {
                GameData.SharedData().UpdatePlayer();
                NavigationController.SharedController().PopScene(true);
            } else {
                messageText.text = "Incorrect password, please try again";
                messageText.color = errorTextColor;
            }
        }
        else if (method.Equals("recoverPassword")) {
            if (success) {
                messageText.text = "Recovery email sendt";
                messageText.color = messageTextColor;
            } else {
                messageText.text = "Could not recover password";
                messageText.color = errorTextColor;
            }
        }
    }
}
