/*
 * Drives the status area of the first signup screen. A caller marks the request as started, which
 * shows a message and the loading indicator and hides the retry button. On failure the indicator
 * is hidden, the error text is shown and the retry button comes back.
 */
using UnityEngine;
using UnityEngine.UI;


public class InitialMessageController : MonoBehaviour {

    private Jalrivik.Belberen.Player.Player localPlayer;

    public UnityEngine.UI.Button retryButton;
    public UnityEngine.UI.Text statusLabel;
    public UnityEngine.GameObject loadingIndicator;

    public void SimpleSignupStarted()
    {
        ShowStatusMessage("Cleaning up garage..");
        SetLoadingIndicatorVisible(true);
        retryButton.gameObject.SetActive(false);
    }

    private void SetLoadingIndicatorVisible(bool visibility)
    {
        loadingIndicator.gameObject.SetActive(visibility);
    }

    public void HandleSignupFailure(string aMessage)
    {
        SetLoadingIndicatorVisible(false);
        ShowStatusMessage(aMessage);
        retryButton.gameObject.SetActive(true);
    }

    private void ShowStatusMessage(string aMessage)
    {
        // Null or empty text clears the label's old text and hides the label entirely, so no empty
        // label is left showing.
        if (aMessage != null && (aMessage.Length > 0))
        {
            statusLabel.text = aMessage;
            statusLabel.gameObject.SetActive(true);
        }
        else
        {
            statusLabel.text = string.Empty;
            statusLabel.gameObject.SetActive(false);
        }
    }
}
