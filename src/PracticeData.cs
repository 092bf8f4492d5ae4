/*
 * Holds the replays of the current, previous and best practice runs, and turns them into
 * comparisons and two-digit "minutes:seconds:hundredths" strings. GetInstance returns one shared
 * instance, found among loaded objects or created, and keeps it alive across scene loads.
 */
using UnityEngine;
using Jalrivik.Belberen.Gameplay;

public class PracticeData : ScriptableObject {

    public Replay previouslyBestReplay;
    public Replay currentReplay;
    public Replay previuosReplay;

    private static PracticeData currentPracticeData;

    public static PracticeData GetInstance() {
        if (currentPracticeData == null) {
            // The search runs only when nothing is cached; a created instance is also stored in
            // the static field, so later calls skip the search.
            currentPracticeData = FindObjectOfType(typeof(PracticeData)) as PracticeData;

            if (currentPracticeData == null) {
                currentPracticeData = ScriptableObject.CreateInstance<PracticeData>();
            }

            DontDestroyOnLoad(currentPracticeData);
        }

        return currentPracticeData;
    }


    public bool CurrentTimeIsBestTime() {
        if (previouslyBestReplay == null) {
            return true;
        }
        if (currentReplay != null) {
            // Compares raw Length values, and a tie does not count as a new best. When no best
            // exists yet, the result is true even with no current replay.
            return currentReplay.Length < previouslyBestReplay.Length;
        }
        return false;
    }

    public bool CurrentTimeIsBetterThanPreviousTime() {
        if (previuosReplay == null) {
            return true;
        }
        if (currentReplay != null) {
            return (currentReplay.Length < previuosReplay.Length);
        }
        return false;
    }

    public string CurrentTimeString() {
        if (currentReplay == null) {
            return "N/A";
        }
        // Length divided by ScalingFactor is passed on as the number of seconds.
        return timeStringForTime(currentReplay.Length/currentReplay.ScalingFactor);
    }

    public string PreviousTimeString() {
        if (previuosReplay == null) {
            return "N/A";
        }
        return timeStringForTime(previuosReplay.Length / previuosReplay.ScalingFactor);
    }

    public string PreviousBestTimeString() {
        if (previouslyBestReplay == null) {
            return "N/A";
        }
        return timeStringForTime(previouslyBestReplay.Length / previouslyBestReplay.ScalingFactor);
    }

    private string timeStringForTime(double totalSeconds) {
        int minutes = (int)(totalSeconds / 60);
        int seconds = (int)(totalSeconds - minutes * 60);
        // The third field is hundredths of a second despite its name: 125.437 seconds gives 2
        // minutes, 5 seconds and 43, printed as "02:05:43". More than 99 minutes prints more
        // digits.
        int milliseconds = (int)(((totalSeconds - (minutes * 60) - seconds) * 100));
        return string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, milliseconds);
    }

}
