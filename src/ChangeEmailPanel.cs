/*
 * A form for changing the local player's email. Submit sends the typed password and the new email
 * through the shared ApiClient, and the result comes back through ApiRequestCallback keyed by
 * method name. The recovery button uses the same callback. On success the player data is refreshed
 * and the scene is popped. Failures show a message in the error colour.
 */
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Player;

public class ChangeEmailPanel : MonoBehaviour {

    public InputField newEmailField;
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
    /// Recovery goes to the email already stored for the player, not to the one typed in
    /// newEmailField.
    /// </summary>
    public void DidPressRecoverPasswordButton() {
        string email = GameData.SharedData().localPlayer.Email;
        ApiClient.SharedClient().RecoverPassword(email, this);

    }

    public void DidPressCancelButton() {
        NavigationController.SharedController().PopScene(true);
    }

    public void DidPressSubmitButton() {
        ApiClient.SharedClient().ChangeEmail(GameData.SharedData().localPlayer, passwordField.text, newEmailField.text, this);
    }

    /// <summary>
    /// Method names other than "changeEmail" and "recoverPassword" are ignored.
    /// </summary>
    public void ApiRequestCallback(bool success, string method) {
        if (method.Equals("changeEmail")) {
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
