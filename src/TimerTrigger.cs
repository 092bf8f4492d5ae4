/*
 * Starts the TimeTaker when setTimerRunning is set, and otherwise stops it, whenever a collider
 * tagged CarBody enters; other tags are ignored.
 */
using UnityEngine;

public class TimerTrigger : MonoBehaviour 
{
    public bool setTimerRunning;
    public TimeTaker timeTaker;

    void OnTriggerEnter2D(Collider2D collider) {
        if (!collider.tag.Equals("CarBody")) return;

        if (setTimerRunning) {
            timeTaker.Start();
        } else {
            timeTaker.Stop();
        }
    }
}
