/*
 * Shows the local player's past challenges as a vertical list of cells. Start sizes the grid
 * cells, shows a loading state and asks the shared ApiClient for the history, passing this
 * component as the receiver. The reply comes back through ApiRequestCallback, which clears the old
 * cells, hides the indicator and builds one cell per race, or shows an empty-state message
 * instead. Each cell reports clicks back to this object, and a non-null race then opens the replay
 * scene.
 */
using Jalrivik.Belberen.Gameplay;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class ChallengeHistoryPopulator : MonoBehaviour
{
    public GridLayoutGroup gridLayout;
    public RectTransform viewportRect;

    public GameObject challengeListPanel;
    public Text stateLabel;
    public GameObject loadingIndicator;
    private float cellWidth;
    private float cellHeight;

    private GameData gameData;

    private ApiClient _apiClient;

    void Start()
    {
        gameData = GameData.SharedData();
        // Each cell spans the full viewport width and 22% of its height, so about four and a half
        // rows are visible at once.
        gridLayout.cellSize = new Vector2(viewportRect.rect.width, viewportRect.rect.height * 0.22f);
        SetStateLabelText("Loading Challenge history..");
        loadingIndicator.SetActive(true);

        // The history arrives asynchronously, so the label and indicator set above stay visible
        // until ApiRequestCallback runs.
        ApiClient.SharedClient(null).GetChallengeHistory(GameData.SharedData().localPlayer, this);
    }

    private void SetStateLabelText(string aString)
    {
        // A null or empty string hides the label entirely rather than leaving an empty text box on
        // screen.
        if (aString == null || aString.Length == 0) {
            stateLabel.text = string.Empty;
            stateLabel.gameObject.SetActive(false);
        } else {
            stateLabel.text = aString;
            stateLabel.gameObject.SetActive(true);
        }
    }

    /// <summary>
    ///  Update the challenge panel with the game data
    /// </summary>
    public void PopulateWithChallengeList(List<Race> aChallengeList)
    {
        CleanOldEntries();
        loadingIndicator.SetActive(false);

        // An empty list replaces the loading text with guidance; otherwise the label is hidden so
        // only the cells show.
        if (aChallengeList.Count == 0) {
            SetStateLabelText("You have not challenged anyone yet.\n\nGo to the Challenge A Friend menu to challenge someone!");
        } else {
            SetStateLabelText(null);

            foreach (Race challenge in aChallengeList)
            {
                GameObject nChallenge;
                // Matched races use a different prefab, but both prefabs must carry a
                // ChallengeHistoryCell component, because the same GetComponent call is applied to
                // either one.
                if (challenge.Racetype == RaceType.MATCHED_RACE_TYPE) {
                    nChallenge = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("GUI/Challenges/MatchedRaceHistoryCell"));
                } else {
                    nChallenge = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("GUI/Challenges/ChallengeHistoryCell"));
                }
                nChallenge.transform.SetParent(challengeListPanel.transform);
                nChallenge.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

                ChallengeHistoryCell cPanel = nChallenge.GetComponent<ChallengeHistoryCell>();
                // The cell receives this GameObject as its click target, which is how
                // ClickedChallengePanel gets called.
                cPanel.setClickDelegate(this.gameObject);
                cPanel.SetData(challenge, gameData.localPlayer);
            }
        }
    }

    private void CleanOldEntries()
    {
        // Destroy only takes effect at the end of the frame, so childCount stays the same while
        // the loop runs and every existing child is visited.
        if (challengeListPanel.transform.childCount == 0)
        {
            return;
        }
        for (int i = 0; i < challengeListPanel.transform.childCount; i++) {
            UnityEngine.Object.Destroy(challengeListPanel.transform.GetChild(i).gameObject);
        }
    }

    /// <summary>
    ///  Called when a challenge panel on the list was clicked.
    /// </summary>
    public void ClickedChallengePanel(Race aChallenge)
    {
        if (aChallenge != null)
        {
            EventHandler.SharedEventHandler().ProfileChallengeHistoryPlayReplay();
            // The selected race is handed to the replay scene as its navigation parameter.
            NavigationController.SharedController().PushScene("ReplayMenuScene", aChallenge);
        }
    }
    public void ApiRequestCallback(List<Race> races, string method)
    {
        this.PopulateWithChallengeList(races);
    }
}
