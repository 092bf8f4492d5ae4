/*
 * Callbacks through which a confirmation dialogue reports an affirmative or cancel press.
 */
using UnityEngine;
using UnityEngine.UI;

public interface IConfirmationDialogueDelegate {
	void DialogueAffirmativeButtonPressed();
	void DialogueCancelButtonPressed();
}
