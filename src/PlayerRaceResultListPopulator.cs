/*
 * Builds the ranked result list for a finished race. PopulateWithRace first turns the race's
 * results into PlayerRaceResult entries: the other players come first, then the local player is
 * appended. It then sorts them so that racers with a real finish time rank by ascending time, and
 * non-positive times go last. Positions are numbered from 1 in that order. One prefab cell per
 * entry is then stacked below the previous one, and the panel grows and moves down as each cell is
 * added. Awake creates the cell list before any population can run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Player;
using UnityEngine;
using UnityEngine.UI;

public class PlayerRaceResultListPopulator : MonoBehaviour
{
    const int cols = 1;
    const float cellPadding = 5.0f;

    float cellHeight;
    float cellWidth;

    public GameObject scoreListPanel;

    public GridLayoutGroup gridLayout;

    List<GameObject> cells;

    void Awake()
    {
        this.cells = new List<GameObject>();
    }

    // Use this for initialization
    void Start()
    {
        Rect rect = scoreListPanel.GetComponent<RectTransform>().rect;
        // The grid cell is sized to the panel's full width and 20% of its height.
        gridLayout.cellSize = new Vector2(rect.width, rect.height * 0.20f);
    }

    public void PopulateWithRace(Race aRace)
    {
        IList<PlayerRaceResult> sortedArray = SortRaceResults(aRace);
        PopulateWithRaceData(sortedArray);
    }

    private IList<PlayerRaceResult> SortRaceResults(Race aRace)
    {
        string localPlayerId = GameData.SharedData().localPlayer.Id;

        List<PlayerRaceResult> preSortArray = new List<PlayerRaceResult>();

        if (aRace.Results != null)
        {
            foreach (RaceResult val in aRace.Results)
            {
                // Only the other players are collected in this pass; the local player is found and
                // appended separately below.
                if (!val.Player.Id.Equals(localPlayerId))
                {
                    PlayerRaceResult pres = new PlayerRaceResult ();
                    pres.username = val.Player.Profile.UserName;
                    pres.finishTime = val.RaceTime;
                    pres.isLocalPlayer = false;
                    pres.player = val.Player;
                    preSortArray.Add(pres);
                }
            }
        }
        RaceResult localPlayerResult = null;

        // A second pass finds the local player's result by Id, and the loop stops at the first
        // match.
        if (aRace.Results != null)
        {
            foreach (RaceResult val in aRace.Results)
            {
                if (val.Player.Id.Equals(localPlayerId))
                {
                    localPlayerResult = val;
                    break;
                }
            }
            PlayerRaceResult localpres = new PlayerRaceResult();
            localpres.username = localPlayerResult.Player.Profile.UserName;
            localpres.finishTime = localPlayerResult.RaceTime;
            localpres.isLocalPlayer = true;
            localpres.player = localPlayerResult.Player;
            preSortArray.Add(localpres);
        }

        // false sorts before true, so positive times come first. Because OrderBy is stable, a
        // local player whose time ties another player's stays after that player. For times 5000, 0
        // and 3200, the order becomes 3200, 5000 and then 0.
        IList<PlayerRaceResult> sortedArray = preSortArray.OrderBy(PlayerRaceResult => PlayerRaceResult.finishTime <= 0).ThenBy(PlayerRaceResult => PlayerRaceResult.finishTime).ToList();

        for(int i=0; i < sortedArray.Count; i++)
        {
            PlayerRaceResult result = sortedArray[i];
            // Positions follow the sorted order, starting at 1. Writing the entry back keeps the
            // change even if PlayerRaceResult is a value type.
            result.position = i + 1;
            sortedArray[i] = result;
        }

        return sortedArray;
    }

    private void PopulateWithRaceData(IList<PlayerRaceResult> resultList)
    {
        int index = 0;
        RectTransform panelRectTransform = scoreListPanel.GetComponent<RectTransform>();
        Vector2 cellSize = new Vector2(cellWidth, cellHeight);
        foreach (PlayerRaceResult result in resultList)
        {
            Vector3 panelTranslateAmt = scoreListPanel.transform.position;
            // Each cell is created at the panel's current world position, then re-parented and
            // positioned locally.
            GameObject cell = Instantiate(Resources.Load<GameObject>("GUI/PlayerRaceResultCell"), panelTranslateAmt, Quaternion.identity);
            RectTransform cellTransform = cell.GetComponent<RectTransform>();
            cell.transform.SetParent(scoreListPanel.transform);
            cell.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            // The cell is centred horizontally after the padding, and each row sits one cellHeight
            // lower than the previous one.
            cell.transform.localPosition = new Vector3(cellPadding + 0.5f * cellWidth, -(index + 1) * cellHeight, 0);
            cell.GetComponent<RectTransform>().sizeDelta = cellSize;

            PlayerRaceResultCell raceCell = cell.GetComponent<PlayerRaceResultCell>();
            raceCell.UpdateData(result);

            index = index + 1;

            /** Update the panel scroll height and position*/

            panelRectTransform.sizeDelta = new Vector2(panelRectTransform.sizeDelta.x, panelRectTransform.sizeDelta.y + cellTransform.sizeDelta.y);
            // The panel's world position is moved down by one cellHeight per cell added.
            panelTranslateAmt.y -= cellHeight;
            panelRectTransform.position = panelTranslateAmt;

            /** Add current score cell cell to pool */
            cells.Add(cell);
        }
    }
}
