/*
 * Replay HUD: it passes slider and button input on to Time.timeScale and the ReplayController, and
 * formats the replay clock.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReplayViewController : MonoBehaviour {

	public Slider timeScaleBar;
	public Text timeText;

	public ReplayController replayController;

	public void EndReplay ()
	{
		timeScaleBar.gameObject.SetActive (false);
        Time.timeScale = 1.0f;
		NavigationController.SharedController().PopToScene("ProfileScene", true);
	}

	public void SwichCameraFocusButtonPressed ()
	{

		replayController.SwitchCameraFocus();		
	}

	public void TimeScaleChanged ()
	{
		Time.timeScale = timeScaleBar.value;
	}

	public void SetTime (float totalSeconds)
	{
		// Three seconds are taken off first, and below zero nothing is written, so the text keeps
		// its last value. For example, 75.456 becomes 72.456 and reads "01:12:45".
		totalSeconds -= 3f;
		if (totalSeconds < 0)
		{
			return;
		}

		int minutes = (int)(totalSeconds/60.0f);
		int seconds = (int)(totalSeconds - minutes*60);
		int hundredths = (int)((totalSeconds - (minutes*60) - seconds)*100);
		timeText.text = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, hundredths);
	}

}
