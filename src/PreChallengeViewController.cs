using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using Jalrivik.Belberen.Player;

public class PreChallengeViewController : MonoBehaviour
{
    public PreChallengePlayerPanel playerPanel;
    public List<PreChallengePlayerPanel> opponentPanels;
    public Image loadingScreenImage;
    public Text statusLabel;
    public Scrollbar progressIndicator;

    private Player player;
    private List<Player> opponents;
    
    /// <summary>
    /// All panels start hidden; a panel appears only once it gets a player.
    /// </summary>
    void Awake()
    {
      playerPanel.gameObject.SetActive(false);
      foreach(PreChallengePlayerPanel panel in opponentPanels)
      {
        panel.gameObject.SetActive(false);
      }
    }

    public void SetPlayer(Player aPlayer)
    {
      playerPanel.gameObject.SetActive(true);
      playerPanel.SetPlayer(aPlayer);
    }

    /// <summary>
    /// The opponent at list position i fills panel i, so there must be at least as many panels as
    /// opponents.
    /// </summary>
    public void SetOpponents(List<Player> opponents)
    {
      foreach(Player p in opponents)
      {
        // IndexOf returns the first match, so the same player listed twice fills only the first
        // panel.
        int i = opponents.IndexOf(p);
        opponentPanels[i].gameObject.SetActive(true);
        opponentPanels[i].SetPlayer(p);
      }
    }

    /// <summary>
    /// Clamped to 0–1, so 1.4 draws a full bar.
    /// </summary>
    public void UpdateStatus(float progress) {
        progressIndicator.size = Mathf.Clamp01(progress);
    }


    public void UpdateStatus(string status) {
        statusLabel.text = status;
    }


    public void UpdateStatus(string status, float progress) {
        UpdateStatus(progress);
        UpdateStatus(status);
    }


    public void SetLoadingScreen(Sprite imageSprite) {
        loadingScreenImage.sprite = imageSprite;
    }
}
