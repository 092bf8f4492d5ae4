using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using Jalrivik.Belberen.Player;

/// <summary>
/// The screen shown while a challenge against a chosen player is created and its level loads. Awake
/// hides every panel, and Start fills the local player's panel and the first opponent panel before
/// requesting the challenge. The returned race sets the track portrait and goes to
/// NavigationController.PlayRace, which can hand back a loading operation through
/// SetSceneLoadingOperation. Update then mirrors that operation's progress. A failed request only
/// changes the status text.
/// </summary>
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
    /// Null until set. While set, Update rewrites the status and progress every frame.
    /// </summary>
    private AsyncOperation sceneLoader;
    
    void Awake()
    {
      playerPanel.gameObject.SetActive(false);
      foreach(PreChallengePlayerPanel panel in opponentPanels)
      {
        panel.gameObject.SetActive(false);
      }
    }

    // Shows the picked friend against the local player and asks the server for the challenge race.
    void Start()
    {
      Player opponent = ChallengeController.CurrentController().player2;
      SetPlayer(GameData.SharedData().localPlayer);
      SetOpponents(new List<Player> { opponent });
      UpdateStatus("Creating challenge..", 0f);
      ApiClient.SharedClient().CreateChallengeAgainstPlayer(opponent, this);
    }

    void Update()
    {
      if (sceneLoader != null)
      {
        UpdateStatus("Loading level..", sceneLoader.progress);
      }
    }

    public void SetSceneLoadingOperation(AsyncOperation anOperation)
    {
      sceneLoader = anOperation;
    }

    public void ApiRequestCallback(Jalrivik.Belberen.Gameplay.Race aRace, string method)
    {
      // The portrait sprite is looked up by the track's name under GUI/TrackPortraits.
      SetLoadingScreen(Resources.Load<Sprite>("GUI/TrackPortraits/" + aRace.Track.Name));
      NavigationController.SharedController().PlayRace(aRace, this);
    }

    public void ApiRequestException(System.Exception ex, string method)
    {
      // The progress bar keeps its last value, and no retry is started.
      UpdateStatus("You cannot challenge this person at the moment");
    }

    public void SetPlayer(Player aPlayer)
    {
      playerPanel.gameObject.SetActive(true);
      playerPanel.SetPlayer(aPlayer);
    }

    /// <summary>
    /// Opponent i fills opponentPanels[i], so there must be at least as many panels as opponents.
    /// IndexOf returns the first match, so a player listed twice fills the same panel.
    /// </summary>
    public void SetOpponents(List<Player> opponents)
    {
      foreach(Player p in opponents)
      {
        int i = opponents.IndexOf(p);
        opponentPanels[i].gameObject.SetActive(true);
        opponentPanels[i].SetPlayer(p);
      }
    }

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
