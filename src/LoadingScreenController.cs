using UnityEngine;

using UnityEngine.UI;

/// <summary>
/// Drives a loading screen made of a background image, a status text and a scrollbar whose handle
/// size shows progress.
/// </summary>
public class LoadingScreenController : MonoBehaviour {
    public Image loadingScreenImage;
    public Text statusLabel;
    public Scrollbar progressIndicator;

    public void UpdateStatus(float progress) {
        // Progress outside 0 to 1 is clamped, so 1.3 fills the bar and -0.2 empties it.
        progressIndicator.size = Mathf.Clamp01(progress);
    }

    public void UpdateStatus(string status) {
        statusLabel.text = status;
    }

    public void UpdateStatus(string status, float progress) {
        UpdateStatus(progress);
        UpdateStatus(status);
    }

    public void SetLoadingScreen(Sprite imageSprite) {
        loadingScreenImage.sprite = imageSprite;
    }
}
