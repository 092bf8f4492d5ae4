using UnityEngine;
using UnityEngine.UI;

using Jalrivik.Belberen.Player;

/// <summary>
/// Shows one racer before a challenge. Username, score and level fill the labels, and AvatarBuilder
/// builds the avatar and the vehicle into the given panels.
/// </summary>
public class PreChallengePlayerPanel : MonoBehaviour {
    public Text usernameLabel;
    public Text scoreLabel;
    public Text levelLabel;
    public GameObject avatarPanel;
    public GameObject vehiclePanel;

    public void SetPlayer(Player aPlayer) {
        usernameLabel.text = aPlayer.Profile.UserName;
        scoreLabel.text = aPlayer.Stats.Score + string.Empty;
        levelLabel.text = aPlayer.Stats.Level + string.Empty;

        AvatarBuilder aBuilder = new AvatarBuilder();
        aBuilder.BuildPoseBelberenForPlayer(aPlayer, avatarPanel, null, 0.75f);

        aBuilder.BuildVehicle(aPlayer.Vehicle, vehiclePanel, null);
    }
}
