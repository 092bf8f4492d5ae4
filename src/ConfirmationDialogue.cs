/*
 * Fills a two-button dialogue from SetupDialogue, which stores the delegate and sets the four
 * labels, then turns each button press into a call on that delegate followed by destroying its own
 * GameObject. SetupDialogue has to run before any press, because the button handlers call the
 * delegate without a null check.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A two-button question; each button tells the delegate, then closes the dialogue.
/// </summary>
public class ConfirmationDialogue : MonoBehaviour
{
	public Text titleLabel;
	public Text messageLabel;
	public Text affirmativeButtonLabel;
	public Text cancelButtonLabel;

	private IConfirmationDialogueDelegate dialogueDelegate;

	public void SetupDialogue (IConfirmationDialogueDelegate aDelegate, string aTitle, string aMessage, string anAffirmativeText, string aCancelText)
	{
		dialogueDelegate = aDelegate;
		titleLabel.text = aTitle;
		messageLabel.text = aMessage;
		affirmativeButtonLabel.text = anAffirmativeText;
		cancelButtonLabel.text = aCancelText;
	}

	public void AffirmativeButtonPressed ()
	{
		dialogueDelegate.DialogueAffirmativeButtonPressed ();
		// Unity destroys the object at the end of the frame, so the delegate's call just made runs
		// while the dialogue still exists.
		Destroy (gameObject);
	}

	public void CancelButtonPressed ()
	{
		dialogueDelegate.DialogueCancelButtonPressed ();
		Destroy (gameObject);
	}
}
