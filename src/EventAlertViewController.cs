/*
 * Shows a notification that lists the local player's pending race challenges, with a badge count
 * and one action button. PrepareNotification fills the labels from the notification JSON and takes
 * the challenge list from GameData. PresentNotification then builds one ChallengePanel per race
 * 0.1 seconds later. A button tap either destroys the view, or destroys it and pushes the scene
 * named by the button's action. OnDestroy tells the presenting handler that the notification is
 * gone.
 */
using UnityEngine;
using Jalrivik.Api;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Player;

public class EventAlertViewController : MonoBehaviour, InotificationViewController {
    public Text speechLabel;
    public Text itemCountLabel;
    public Text titleLabel;
    public Text buttonLabel;

    public GameObject challengeListPanel;
    public GridLayoutGroup gridGroup;
    NavigationController navigationController;
    public TTNotificationHandler presentingHandler;
    private List<Race> pendingChallenges;
    private JSONObject buttons;

    private void Start() {
        Rect parentRect = gridGroup.GetComponent<RectTransform>().rect;

        // Cells span the full grid width and 24% of its height, so about four rows fit; a 600 by
        // 1000 rect gives 600 by 240 cells.
        gridGroup.cellSize = new Vector2(parentRect.width, parentRect.height*0.24f);
        navigationController = NavigationController.SharedController();
    }


    public void OnDestroy() {
        // Every dismissal path here ends in Destroy, so the handler learns of the dismissal
        // through this method rather than through DismissNotification.
        presentingHandler.DidDismissCurrentNotification();
    }

    private void PopulateRaces(List<Race> aChallengeList) {
        // aChallengeList must not be null, because Count is read first; an empty list shows "0"
        // and adds no panels.
        SetBadgeCount(aChallengeList.Count);
        foreach(Race race in aChallengeList) {
            GameObject challengePanel = GameObject.Instantiate(Resources.Load<GameObject>("GUI/Challenges/ChallengePanel"), Vector3.zero, Quaternion.identity);
            challengePanel.transform.SetParent(challengeListPanel.transform);
            // Reset to one after reparenting, so the list sizes the panel rather than the world
            // scale that SetParent preserved.
            challengePanel.transform.localScale = Vector3.one;
            ChallengePanel controller = challengePanel.GetComponent<ChallengePanel>();
            controller.SetData(race, GameData.SharedData().localPlayer);
            controller.setClickDelegate(gameObject);
        }
    }


    #region InotificationViewController

    public void PrepareNotification(JSONObject aNotification) {
        titleLabel.text = aNotification.GetField("title").str;
        speechLabel.text =  aNotification.GetField("body").str;
        buttons = aNotification.GetField("alertButtons");
        // Only the first alertButtons entry labels the visible button.
        buttonLabel.text = buttons[0].GetField("title").str;
        List<Race> challenges = GameData.SharedData().pendingChallenges;
        SetNotificationData(challenges);
    }

    private void SetBadgeCount(int count) {
        if (count > 0) {
            itemCountLabel.text = count+string.Empty;
        } else {
            itemCountLabel.text = "0";
        }
    }

    public void SetNotificationData(object dataObject) {
        // A value that is not a List<Race> ends up as null here, and PopulateRaces then fails on
        // Count.
        pendingChallenges = dataObject as List<Race>;
    }

    public void PresentNotification() {
        // The method is invoked by name, so renaming PresentWithDelay stops the list from being
        // built without any error at compile time.
        Invoke("PresentWithDelay", 0.1f);
    }

    public void PresentWithDelay() {
        PopulateRaces(pendingChallenges);
    }
    

    public void ActionButtonTapped(int buttonId) {
        // buttonId indexes the alertButtons array kept by PrepareNotification; a null action
        // returns early and leaves the view open.
        String action = buttons[buttonId].GetField("action").str;
        if (action == null) {
            return;
        }
        switch (action) {
            case "dismiss":
                DismissNotification();
                break;
            default:
                DismissNotification();
                navigationController.PushScene(action);
                break;
        } 
    }

    public void DismissNotification() {
        GameObject.Destroy(gameObject);
    }

    public bool isDisplayed() {
        return true;
    }
    #endregion
}
