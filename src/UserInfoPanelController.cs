using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Player;

/// <summary>
/// Shows a player's race count, win rate, score, level, name and reputation progress, plus a posed
/// avatar. UpdatePlayer refreshes the labels, then rebuilds the avatar. The optional labels that
/// are checked for null may be left unassigned in the inspector.
/// </summary>
public class UserInfoPanelController : MonoBehaviour
{
    public Text racesLabel;
    public Text scoreLabel;
    public Text levelLabel;
    public Text usernameLabel;

    public Slider progressSlider;
    public Text progressText;

    public GameObject avatarSlot;
    public GameObject avatar;

    public void UpdatePlayer(Player player)
    {
        UpdateLabels(player);
        UpdateAvatar(player);
    }

    private void UpdateLabels(Player player)
    {
        // The percentage shows only when there is at least one win; otherwise the label reads the
        // race count alone, e.g. "5 races".
        if (player.Stats.WinCount > 0)
        {
            // The percentage is floored: 3 wins in 7 races gives 42.
            int percentage = Mathf.FloorToInt((player.Stats.WinCount / (float)player.Stats.RaceCount) * 100);
            if (racesLabel != null)
            {
                // There is no space before the bracket, so the label reads like "7(42% wins)".
                racesLabel.text = player.Stats.RaceCount + "(" + percentage + "% wins)";
            }
        }
        else if (racesLabel != null)
        {
            racesLabel.text = player.Stats.RaceCount + " races";
        }

        progressSlider.minValue = 0;
        progressSlider.maxValue = 1;
        // The progress is treated as a fraction from 0 to 1. The text rounds it with the "0"
        // format, so 0.456 shows "46%".
        progressSlider.value = (float)player.Stats.ReputationLevelUpProgress;
        if (progressText != null)
        {
           progressText.text = (player.Stats.ReputationLevelUpProgress * 100d).ToString("0") + "%";
        }

        scoreLabel.text = player.Stats.Score + string.Empty;
        levelLabel.text = player.Stats.Level + string.Empty;
        if (usernameLabel != null)
        {
            usernameLabel.text = player.Profile.UserName;
        }
    }

    private void UpdateAvatar(Player player)
    {
        // Delete any previous avatar
        if (avatar != null)
        {
            // Destroying the previous avatar first keeps a single avatar in the slot across
            // repeated UpdatePlayer calls.
            Destroy(avatar);
            avatar = null;
        }

        AvatarBuilder aBuilder = new AvatarBuilder();
        avatar = aBuilder.BuildPoseBelberenForPlayer(player, avatarSlot, null, 0.75f);
    }
}
