/*
 * Switches a leaderboard view between a global tab and a friends tab. Each choice logs an event,
 * asks the ScoreListPopulator to reload with the matching scope, and swaps the two tab sprites. It
 * also shifts the active tab 3 units below its parent's bottom edge while keeping its height.
 * Start opens the global tab by default.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Jalrivik.Belberen;

public class ScoreListController : MonoBehaviour
{
    public ScoreListPopulator listPopulator;
    public Button globalButton;
    public Button friendsButton;

    public Sprite activeTabImage;
    public Sprite defaultTabImage;

    /// <summary>
    /// Sets up the initial tab and loads the associated content.
    /// </summary>
    void Start()
    {
        this.DidChooseGlobalTab();
    }

    /// <summary>
    /// Did choose the global tab.
    /// </summary>
    public void DidChooseGlobalTab()
    {
        EventHandler.SharedEventHandler().ProfileScoreGlobalShow();

        // The global tab passes UNKNOWN_LEADERBOARD_SCOPE to the populator as its scope.
        listPopulator.GetLeaderboardWithScope(LeaderboardsScope.UNKNOWN_LEADERBOARD_SCOPE);
        friendsButton.image.sprite = defaultTabImage;
        globalButton.image.sprite = activeTabImage;

        // The tab's current height is passed back in, so only the bottom inset changes. An inset
        // of 0 keeps the tab level with the edge, and -3 pushes it 3 units past the edge.
        friendsButton.GetComponent<RectTransform>().SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, 0f, friendsButton.GetComponent<RectTransform>().rect.height);
        globalButton.GetComponent<RectTransform>().SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, -3f, globalButton.GetComponent<RectTransform>().rect.height);
    }

    /// <summary>
    /// Did choose the friends tab.
    /// </summary>
    public void DidChooseFriendsTab()
    {
        EventHandler.SharedEventHandler().ProfileScoreFriendsShow();

        listPopulator.GetLeaderboardWithScope(LeaderboardsScope.FRIENDS_LEADERBOARD_SCOPE);
        friendsButton.image.sprite = activeTabImage;
        globalButton.image.sprite = defaultTabImage;

        // These are the same two calls as in the global tab, with the insets swapped so that the
        // friends tab is the one lowered.
        friendsButton.GetComponent<RectTransform>().SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, -3f, friendsButton.GetComponent<RectTransform>().rect.height);
        globalButton.GetComponent<RectTransform>().SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, 0f, globalButton.GetComponent<RectTransform>().rect.height);
    }
}
