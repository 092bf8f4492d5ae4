/*
 * On its first 2D trigger entry, this reports one of two tutorial messages as shown, chosen by
 * isMessageOne, and passes the race's current game time to the shared event handler.
 */
using UnityEngine;

public class TutorialEventLogger : MonoBehaviour {

    public TrackController trackController;
    public bool isMessageOne;

    private bool hasLogged;

    void OnTriggerEnter2D (Collider2D other) {
        // Later trigger entries are ignored, so each instance logs its message once.
        if(hasLogged) {return;}
        hasLogged = true;
        if(isMessageOne) {
            LogTutorialMessageOneShown();
        } else {
            LogTutorialMessageTwoShown();
        }
    }

    public void LogTutorialMessageOneShown(){
        EventHandler.SharedEventHandler ().TutorialRaceShowMessageOne (trackController.raceController.GetGameTime());
    }

    public void LogTutorialMessageTwoShown(){
        EventHandler.SharedEventHandler ().TutorialRaceShowMessageTwo (trackController.raceController.GetGameTime());
    }
}
