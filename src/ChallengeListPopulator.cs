/*
 * Fills a grid with one ChallengePanel per race and forwards clicks to a delegate object. Update
 * keeps each cell at the viewport's full width and 28% of its height on every frame, so the cells
 * follow any resize. The owner must call SetDelegate before any click arrives, because
 * ClickedChallengePanel sends the "SelectedChallenge" message to that object with the race as its
 * argument.
 */
using Jalrivik.Belberen.Gameplay;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class ChallengeListPopulator : MonoBehaviour
{
    public RectTransform viewportRect;

    public GridLayoutGroup gridLayout;

    public GameObject challengeListPanel;

    public GameObject emptyStateLabel;

    private GameObject challengeSelectorDelegate;

    private GameData gameData;

    // Use this for initialization
    void Start()
    {
        gameData = GameData.SharedData();
    }

    // Update is called once per frame
    void Update()
    {
        Rect rect = viewportRect.rect;
        gridLayout.cellSize = new Vector2(rect.width, rect.height * 0.28f);
    }

    public void SetDelegate(GameObject aDelegate)
    {
        this.challengeSelectorDelegate = aDelegate;
    }

    /// <summary>
    ///  Update the challenge panel with the game data
    /// </summary>
    public void PopulateWithChallengeList(List<Race> aChallengeList)
    {
        CleanOldEntries();

        if (emptyStateLabel != null) {
            // emptyStateLabel is optional; when it is assigned, it is shown only when the list has
            // no races.
            emptyStateLabel.SetActive(aChallengeList.Count == 0);
        }

        foreach (Race challenge in aChallengeList)
        {
            // Every race uses the same prefab here; unlike the history list, there is no branch on
            // the race type.
            GameObject nChallenge = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("GUI/Challenges/ChallengePanel"));
            nChallenge.transform.SetParent(challengeListPanel.transform);
            nChallenge.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            ChallengePanel cPanel = nChallenge.GetComponent<ChallengePanel>();
            cPanel.SetData(challenge, gameData.localPlayer);
            cPanel.setClickDelegate(this.gameObject);
        }
    }

    private void CleanOldEntries()
    {
        if (challengeListPanel.transform.childCount == 0)
        {
            return;
        }
        // Destroy is deferred until the end of the frame, so the children stay in place during the
        // loop and the index walks through all of them.
        for (int i = 0; i < challengeListPanel.transform.childCount; i++) {
            UnityEngine.Object.Destroy(challengeListPanel.transform.GetChild(i).gameObject);
        }
    }

    /// <summary>
    ///  Called when a challenge panel on the list was clicked. Only those than
    ///  are Pushed from other player are pressable.
    /// </summary>
    public void ClickedChallengePanel(Race achallenge)
    {
        if (achallenge != null)
        {
            // SendMessage reaches any component on the delegate object that has a
            // SelectedChallenge method.
            challengeSelectorDelegate.SendMessage("SelectedChallenge", achallenge);
        }
        achallenge = null;
    }
}
