/*
 * Loads leaderboard pages and lists them as ranked score panels. GetLeaderboardWithScope clears
 * the current panels, requests the first page of 10 players for a scope from the shared ApiClient,
 * and scrolls the panel back to the top. The reply arrives through ApiRequestCallback.
 * PopulateWithPlayerList then creates one ScorePanel per player, with ranks counted from 1 in list
 * order, and keeps the created panels in cells so the next load can remove them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen;

public class ScoreListPopulator : MonoBehaviour
{
    public GameObject scoreListPanel;

    public GridLayoutGroup gridLayout;

    List<GameObject> cells;

    void Start()
    {
        Rect scrollRect = base.gameObject.GetComponent<RectTransform>().rect;
        float cellWidth = scrollRect.width;
        // Each cell takes the full width of this object's rect and 22% of its height.
        float cellHeight = scrollRect.height * 0.22f;

        gridLayout.cellSize = new Vector2(cellWidth, cellHeight);
    }

    /**
     * Gets the leaderboard scores for the given scope.
     */
    public void GetLeaderboardWithScope(LeaderboardsScope aScope)
    {
        // The list is created on first use, so both the load path and the populate path can
        // iterate it.
        if (cells == null)
        {
            cells = new List<GameObject>();
        }
        //  Clean the old list to re render the new one.
        foreach (GameObject scrollPanel in cells) {
            // DestroyImmediate removes each panel right away, so the old rows vanish before the
            // new request is made.
            DestroyImmediate(scrollPanel);
        }
        cells.RemoveRange(0, cells.Count);

        // Only page 0 of 10 entries is ever requested from here.
        int count = 10;
        LoadLeaderBoardData(aScope, count, 0);
        // Setting the local y to 0 resets any scroll offset left over from the previous tab.
        scoreListPanel.transform.localPosition = new Vector3(scoreListPanel.transform.localPosition.x, 0, 0);
    }

    private void LoadLeaderBoardData(LeaderboardsScope aScope, int count, int page)
    {
        ApiClient apiClient = ApiClient.SharedClient(null);
        apiClient.GetLeaderboard(GameData.SharedData().localPlayer, aScope, count, page, this);
    }

    /// <summary>
    /// Update the player score list population 
    /// </summary>
    private void PopulateWithPlayerList(List<Player> playerList)
    {
        // A null reply leaves the current list unchanged.
        if (playerList == null)
        {
            return;
        }

        // Clean the old list to re render the new one.
        foreach (GameObject scrollPanel in cells) {
            DestroyImmediate(scrollPanel);
        }
        cells.RemoveRange(0, cells.Count);

        int rank = 1;
        foreach (Player player in playerList)
        {
            GameObject nscrollPanel = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("GUI/FriendSelector/ScorePanel"));
            nscrollPanel.transform.SetParent(scoreListPanel.transform);
            nscrollPanel.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

            ScorePanel scorePanel = nscrollPanel.GetComponent<ScorePanel>();
            // The rank comes from the position in the returned list, not from any score value.
            scorePanel.setUser(player, rank);
            scorePanel.setClickDelegate(this.gameObject);

            cells.Add(nscrollPanel);

            rank++;
        }
    }

    public void ApiRequestCallback(List<Player> players, string method)
    {
        this.PopulateWithPlayerList(players);
    }
}
