/*
 * Shows a level-up notification with the level reached and a scrollable row of the rewards
 * unlocked at that level. PrepareNotification hides the view, reads the level type, button and
 * level from the notification JSON, and asks the API client for the awards at that level or score
 * tier. The answer arrives in ApiRequestCallback, which sends it to tracking once and adds one
 * panel for hard currency, one for soft currency and one per item. PresentNotification shows the
 * view again, and DismissNotification tells the presenting handler before destroying it. Awake
 * must run first, because it supplies the player and API client used during PrepareNotification.
 */
using UnityEngine;
using Jalrivik.Api;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Jalrivik.Belberen;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Item;


public class LevelUpViewController : MonoBehaviour, InotificationViewController {

    public Text userLevelLabel;
    public Text titleLabel;
    public Text actionButtonLabel;
    public GameObject itemScrollView;
    public ScrollRect scrollRect;

    private List<Item> unlockedItems;
    private int unlockedHardCurrency;
    private int unlockedSoftCurrency;
    private ApiClient apiClient;
    private Player localPlayer;
    private JSONObject buttons;
    /// <summary>
    /// Set only for the viewContext values "scoreLevel" and "reputationLevel"; any other value
    /// leaves it unassigned by PrepareNotification.
    /// </summary>
    private LevelUpTypes levelUpType;

    public TTNotificationHandler presentingHandler;
    public GridLayoutGroup gridLayout;
    private bool hasTrackedAwards;
    string levelString;

    private void Start() {
        float itemPanelHeight = itemScrollView.GetComponent<RectTransform>().rect.height;
        // Square cells as tall as the scroll view, so a single row of rewards fills its height.
        gridLayout.cellSize = new Vector2(itemPanelHeight, itemPanelHeight);
    }

    #region InotificationViewController

    public void PrepareNotification(JSONObject aNotification) {
        // Kept hidden until PresentNotification, while the awards request may still be running.
        gameObject.SetActive(false);

        string type = aNotification.GetField("alertType").GetField("viewContext").str;
        switch (type) {
            case "scoreLevel":
                levelUpType = LevelUpTypes.LevelUpTypeScore;
                break;
            case "reputationLevel":
                levelUpType = LevelUpTypes.LevelUpTypeLevel;
                break;
            default:
                break;
        };
        SetButtons(aNotification.GetField("alertButtons"));
        levelString = aNotification.GetField("level").str;
        titleLabel.text = aNotification.GetField("body").str;
        // levelString must be set first, because the awards request below parses that same string.
        SetEngravedLevelText(levelString);
        ShowUnlockedItemsForPlayer(localPlayer, levelUpType);
    }

    private void SetEngravedLevelText(String aLevel) {
        Text background = userLevelLabel.transform.GetChild(0).GetComponent<Text>();
        // Expects the label to have a child Text that has its own child Text; the same level text
        // is written to all three layers.
        Text forground = userLevelLabel.transform.GetChild(0).GetChild(0).GetComponent<Text>();

        userLevelLabel.text = aLevel;
        background.text = aLevel;
        forground.text = aLevel;

    }

    private void SetButtons(JSONObject buttonsObject) {
        buttons = buttonsObject;
        actionButtonLabel.text = buttons[0].GetField("title").str;
    }

    public void SetNotificationData(object dataObject) {

    }

    public void PresentNotification() {
        gameObject.SetActive(true);
    }

    public void ActionButtonTapped(int buttonId) {
        // The action is always read from the first button entry, whatever buttonId is passed.
        if (buttons[0].GetField("action").str == "dismiss") {
            this.DismissNotification();
        } else {
            this.DismissNotification();
            // Loads the scene named by the action directly through SceneManager, after this view
            // has been scheduled for destruction.
            SceneManager.LoadSceneAsync(buttons[0].GetField("action").str);
        }
    }

    public void DismissNotification() {
        Debug.Log(presentingHandler);
        // The handler is told here rather than in OnDestroy, so destroying this object any other
        // way skips this call.
        presentingHandler.DidDismissCurrentNotification();
        GameObject.Destroy(gameObject);
    }

    public bool isDisplayed() {
        return true;
    }

    #endregion
    //  
    // --- Rest of the class
    //

    private void Awake() {
        localPlayer = GameData.SharedData().localPlayer;
        apiClient = ApiClient.SharedClient(null);
    }

    private void PopulateUnlockedItems() {
        // Panels appear in this order: hard currency, then soft currency, then items; a zero
        // amount adds no panel.
        CreateUnlockPanelWithHardCurrency(this.unlockedHardCurrency);
        CreateUnlockPanelWithSoftCurrency(this.unlockedSoftCurrency);
        foreach(Item item in this.unlockedItems) {
            CreateUnlockPanelWithItem(item);
        }
    }

    private void CreateUnlockPanelWithSoftCurrency(int softCurrency) {
        if (softCurrency == 0) {
            return;
        }

        GameObject panelObject = Instantiate(Resources.Load<GameObject>("GUI/PushNotifications/UnlockedItempanel"));
        UnlockedItemPanelController panelController = panelObject.GetComponent<UnlockedItemPanelController>();
        panelController.SetSoftCurrency(softCurrency);
        panelObject.transform.SetParent(itemScrollView.transform);
        // Reset after reparenting, so the grid sizes the panel instead of the world scale that
        // SetParent kept.
        panelObject.transform.localScale = Vector3.one;
    }

    private void CreateUnlockPanelWithHardCurrency(int hardCurrency) {
        if (hardCurrency == 0) {
            return;
        }

        GameObject panelObject = Instantiate(Resources.Load<GameObject>("GUI/PushNotifications/UnlockedItempanel"));
        UnlockedItemPanelController panelController = panelObject.GetComponent<UnlockedItemPanelController>();
        panelController.SetHardCurrency(hardCurrency);
        panelObject.transform.SetParent(itemScrollView.transform);
        panelObject.transform.localScale = Vector3.one;
    }

    private void CreateUnlockPanelWithItem(Item anItem) {
        GameObject panelObject = Instantiate(Resources.Load<GameObject>("GUI/PushNotifications/UnlockedItempanel"));
        UnlockedItemPanelController panelController = panelObject.GetComponent<UnlockedItemPanelController>();
        panelController.SetItem(anItem);
        panelObject.transform.SetParent(itemScrollView.transform);
        panelObject.transform.localScale = Vector3.one;
    }

    public void ShowUnlockedItemsForPlayer( Player aPlayer, LevelUpTypes levelUpType) {
        // The notification names the level or tier reached; the player read at Awake may be from
        // before or after the race's update.
        if (levelUpType ==  LevelUpTypes.LevelUpTypeLevel) {
            // int.Parse throws if the notification's level is not an integer string, and aPlayer
            // must not be null.
            apiClient.getItemsUnlockedAtLevel(int.Parse(levelString), aPlayer.Id, this);
        }
        if (levelUpType == LevelUpTypes.LevelUpTypeScore) {
            apiClient.getItemsUnlockedAtScore(int.Parse(levelString), aPlayer.Id, this);
        }
    }

    public void ApiRequestCallback(ItemAwards awards, String method) {
        this.unlockedItems = awards.Items;
        this.unlockedSoftCurrency = awards.SoftCurrency;
        this.unlockedHardCurrency = awards.HardCurrency;
        // The award is sent to tracking only on the first callback for this view, no matter how
        // often the callback runs.
        if (!hasTrackedAwards) {
            hasTrackedAwards = true;
            EventHandler.SharedEventHandler().PlayerLevelUpAward(levelString, awards.SoftCurrency, awards.HardCurrency);
        }
        // Panels are built only now, once the awards have arrived.
        PopulateUnlockedItems();
    }
}
