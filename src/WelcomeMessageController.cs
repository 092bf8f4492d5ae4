/*
 * Fills the welcome panel with the rewards granted at level 0. On start it sizes the grid cells
 * from the scroll view's height and asks the API client for the local player's level-0 unlocks.
 * When the answer arrives, it adds one prefab panel for each nonzero currency amount and each item
 * to the scroll view's grid. Errors from the request are only logged, and no panels are added.
 */
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Item;
using System.Collections.Generic;
using Jalrivik.Api;
using Jalrivik.Model.Currency;
using Jalrivik.Belberen.Player;

public class WelcomeMessageController : MonoBehaviour {
    public GameObject itemScrollView;

    private List<Jalrivik.Belberen.Item.Item> unlockedItems;
    private int unlockedSoftCurrency;
    private int unlockedHardCurrency;

    private ApiClient apiClient;
    private Jalrivik.Belberen.Player.Player localPlayer;

    private GridLayoutGroup gridLayout;


    void Start () {
        // CalculatePanelSize also assigns gridLayout, so it must run before cellSize is set here.
        Vector2 calculatedSize = CalculatePanelSize();
        gridLayout.cellSize = calculatedSize;

        apiClient = ApiClient.SharedClient();
        localPlayer = GameData.SharedData().localPlayer;
        apiClient.getItemsUnlockedAtLevel(0, localPlayer.Id, this);
        
    }

    private Vector2 CalculatePanelSize() {
        gridLayout = itemScrollView.GetComponent<GridLayoutGroup>();
        RectTransform scvlrect = itemScrollView.GetComponent<RectTransform>();
        float gridHeight = scvlrect.rect.height;
        // Cells are square with a side equal to the view's height; for example, a 180-unit-tall
        // view gives 180 by 180 cells.
        return new Vector2(gridHeight, gridHeight);
    }


    private void PopulateUnlockedItems()
    {
        // Hard currency is added first, then soft currency, then items, which sets their order in
        // the grid.
        CreateUnlockPanelwithCurrency(unlockedHardCurrency, CurrencyType.VIRTUAL_HARD_CURRENCY);
        CreateUnlockPanelwithCurrency(unlockedSoftCurrency, CurrencyType.VIRTUAL_SOFT_CURRENCY);
        
        foreach (var item in unlockedItems)
        {
            CreateUnlockPanelWithItem(item);
        }
    }

    private void CreateUnlockPanelwithCurrency(int amount,CurrencyType aType)
    {
        if (amount == 0) {
            return;
        }

        GameObject itemPanelObject = (GameObject)Instantiate(Resources.Load("GUI/PushNotifications/UnlockedItempanel"));
        UnlockedItemPanelController panelController = itemPanelObject.GetComponent<UnlockedItemPanelController>();

        if (aType == CurrencyType.VIRTUAL_SOFT_CURRENCY)
        {
            panelController.SetSoftCurrency(amount);
        }
        else if (aType == CurrencyType.VIRTUAL_HARD_CURRENCY)
        {
            panelController.SetHardCurrency(amount);
        }
        panelController.TappedItem();
        // Scale is reset to one after parenting because SetParent keeps the world transform by
        // default, which can leave a canvas child scaled.
        itemPanelObject.transform.SetParent(itemScrollView.transform);
        itemPanelObject.transform.localScale = Vector3.one;
    }

    private void CreateUnlockPanelWithItem(Jalrivik.Belberen.Item.Item anItem)
    {
        GameObject itemPanelObject = (GameObject)Instantiate(Resources.Load("GUI/PushNotifications/UnlockedItempanel"));
        UnlockedItemPanelController panelController = itemPanelObject.GetComponent<UnlockedItemPanelController>();

        panelController.SetItem(anItem);
        itemPanelObject.transform.SetParent(itemScrollView.transform);
        itemPanelObject.transform.localScale = Vector3.one;
        
        panelController.TappedItem();
    }

    #region API Callbacks
    /// <summary>
    /// Stores the awards and then builds the panels; the method argument is not used.
    /// </summary>
    public void ApiRequestCallback(Jalrivik.Belberen.ItemAwards awards, string method)
    {
        unlockedItems = awards.Items;
        unlockedSoftCurrency = awards.SoftCurrency;
        unlockedHardCurrency = awards.HardCurrency;

        PopulateUnlockedItems();
    }

    public void ApiRequestException(InternalErrorException ex, string method)
    {
        Debug.LogError(ex);
    }

    public void ApiRequestException(BadRequestException ex, string method)
    {
        Debug.LogError(ex);
    }
    #endregion
}
