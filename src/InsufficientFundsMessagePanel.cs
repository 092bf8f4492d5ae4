/*
 * Shows a four-text panel when the player cannot afford a purchase; the affirmative button closes
 * it and opens the in-app store, while cancel only closes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class InsufficientFundsMessagePanel : MonoBehaviour {

	public Text titleText;
	public Text messageText;
    public Text affirmativeButtonText;
    public Text cancleButtonText;

    /// <summary>
    /// Both button labels fall back to store and cancel wording when the caller omits them.
    /// </summary>
    public void ShowMessage(string title,string message,string affirmatveText = "VISIT STORE",string cancleText = "CANCEL") {
		titleText.text = title;
		messageText.text = message;
		affirmativeButtonText.text = affirmatveText;
		cancleButtonText.text = cancleText;
		gameObject.SetActive(true);
	}

	public void OnCancleButtonPress() {
		gameObject.SetActive (false);
	}

    public void OnAffirmativeButtonPress()
    {
        gameObject.SetActive(false);
        NavigationController.SharedController().PresentIAPStore(true);
    }
}
