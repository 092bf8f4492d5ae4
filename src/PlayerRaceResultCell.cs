/*
 * Shows one player's race result in a list row: position, name, time, a position-coloured panel
 * and a posed avatar. A finish time equal to RaceController.raceEndQuitTime marks a player who
 * quit. The ordinal and time formatters turn the numeric position and the millisecond time into
 * display text.
 */
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Gameplay;

public class PlayerRaceResultCell : MonoBehaviour
{
    public Text positionText;
    public Image positionPanel;
    public Text usernameText;
    public Text timeText;
    public GameObject avatarSlot;
    public Color[] positionColors;

    public void UpdateData(PlayerRaceResult result)
    {
        if (result.finishTime == RaceController.raceEndQuitTime) { // player quit the race
            positionText.text = "Quit";
            timeText.text = "N/A";
            positionPanel.color = Color.red;
        } else {
            // Finished players get a colour picked by position, while quitters always get red.
            positionPanel.color = this.GetColorForPosition(result.position);
            positionText.text = PlayerRaceResultCell.GetOrdinalPosition(result.position);
            timeText.text = timeStringForTime(result.finishTime);
        }
        usernameText.text = result.username;

        AvatarBuilder builder = new AvatarBuilder();
        builder.BuildPoseBelberenForPlayer(result.player, avatarSlot, null, 0.75f);
    }

    private Color GetColorForPosition(int aPosition)
    {
        // Positions are clamped to 0–4, so position 7 uses the colour at index 4; a shorter colour
        // array falls back to white.
        aPosition = Mathf.Clamp(aPosition, 0, 4);
        if (positionColors.Length > aPosition)
        {
            return positionColors[aPosition];
        }
        return Color.white;
    }

    public static string GetOrdinalPosition(int aPosition)
    {
        // Only the last digit picks the suffix, so 2 becomes "2nd" and 4 becomes "4th".
        switch (aPosition % 10) {
            case 1: return aPosition + "st";
            case 2: return aPosition + "nd";
            case 3: return aPosition + "rd";
            default: return aPosition + "th";
        }
    }

    private string timeStringForTime(double totalSeconds)
        {
        // Zero or negative times have no real finish and are shown as "N/A".
        if (totalSeconds <= 0) {
            return "N/A";
        }
        // The input is in milliseconds. For example, 83456 becomes 83.456 s, which gives min 1,
        // sec 23 and 45 hundredths, printed as "01:23:45". The third field holds hundredths of a
        // second, not milliseconds.
        totalSeconds = (float)(totalSeconds / 1000.0);
        int min = (int)(totalSeconds / 60.0);
        int sec = (int)(totalSeconds - (60 * min));
        int milli = (int)((totalSeconds - (60 * min) - sec) * 100);

        return string.Format("{0:00}:{1:00}:{2:00}", min, sec, milli);
    }
}
