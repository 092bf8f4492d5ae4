/*
 * Single-button modal where ShowMessage fills the texts and activates the panel, and the button
 * press deactivates it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessagePanel : MonoBehaviour {

	public Text titleText;
	public Text messageText;
    public Text buttonText;

	public void ShowMessage(string title,string message,string actionText = "Ok") {
		titleText.text = title;
		messageText.text = message;
		buttonText.text = actionText;
		gameObject.SetActive(true);
	}

	public void OnButtonPress() {
		gameObject.SetActive (false);
	}
}
