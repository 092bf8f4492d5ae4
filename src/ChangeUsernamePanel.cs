using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Player;

/// <summary>
/// A form for changing the local player's username with password confirmation. Submit goes through
/// the shared ApiClient, and ApiRequestCallback handles the answer by method name. The recovery
/// button shares that callback. On success the player data is refreshed and the scene is popped.
/// Failures show a message in the error colour.
/// </summary>
public class ChangeUsernamePanel : MonoBehaviour {

    public InputField newUsernameField;
    public InputField passwordField;
    public Text messageText;
    public Button recoverPasswordButton;
    public Button cancelButton;
    public Button submitButton;
    public Color errorTextColor;
    public Color messageTextColor;

    void Awake() {
        messageText.text = string.Empty;
    }

    /// <summary>
    /// Recovery goes to the email stored for the player, not to anything typed on this form.
    /// </summary>
    public void DidPressRecoverPasswordButton() {
        string email = GameData.SharedData().localPlayer.Email;
        ApiClient.SharedClient().RecoverPassword(email, this);

    }

    public void DidPressCancelButton() {
        NavigationController.SharedController().PopScene(true);
    }

    public void DidPressSubmitButton() {
        // The password is passed before the new username, in the same order the email panel uses.
        ApiClient.SharedClient().ChangeUsername(GameData.SharedData().localPlayer, passwordField.text, newUsernameField.text, this);
    }

    /// <summary>
    /// Only "changeUsername" and "recoverPassword" answers update the panel.
    /// </summary>
    public void ApiRequestCallback(bool success, string method) {
        if (method.Equals("changeUsername")) {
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
                messageText.text = "Recovery email sent";
                messageText.color = messageTextColor;
            } else {
                messageText.text = "Could not recover password";
                messageText.color = errorTextColor;
            }

        }
    }
}
