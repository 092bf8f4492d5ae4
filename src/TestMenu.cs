/*
 * Draws an immediate-mode highscore box with each entry on its own row, 30 pixels apart, starting
 * at y 30; Reload only swaps the list for one placeholder line.
 */
using UnityEngine;

public class TestMenu : MonoBehaviour {
	
	string[] highscores;
		
	void OnGUI() {
		
		GUI.Box(new Rect(20, 20, Screen.width - 40, Screen.height - 70), "Highscores");		
		int offset = 30;
		if(highscores != null) {
			foreach(string entry in highscores) {
				GUI.Label(new Rect(40, offset, Screen.width - 50, 30), entry);
				offset += 30;
			}
		}
		
		if(GUI.Button(new Rect(Screen.width/2 - 60, Screen.height - 40, 120, 30), "Reload")) {
			Debug.Log("Pressed");
			highscores = new string[1];
			highscores[0] = "Downloading scores...";
		}
	}
}
