/*
 * Contract for a notification view: prepare it from JSON or a data object, present it, handle
 * button taps, dismiss it and report whether it is displayed.
 */
using UnityEngine;

public interface InotificationViewController
{
	void PrepareNotification(JSONObject aNotification);
	void SetNotificationData (object dataObject);
	void PresentNotification();
	void ActionButtonTapped(int buttonId);
	void DismissNotification();
	bool isDisplayed();
}
