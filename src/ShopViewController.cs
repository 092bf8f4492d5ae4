/*
 * Runs a shop screen for the item class that the navigation controller reports. Awake picks a
 * horizontal or a normal detail panel based on that class. It then wires the list populator and
 * the panel to this GameObject and loads the list. Purchase and apply requests go to the shared
 * API client with this controller as the receiver. Results come back through ApiRequestCallback or
 * the ApiRequestException overloads, which refresh the player, list, currency and panel, or show a
 * message. Most steps also send an event, tagged with the item class, to the shared event handler.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections.Generic;
using Jalrivik.Belberen;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Item;
using System.Reflection;
using System.Security.Cryptography;


public class ShopViewController : MonoBehaviour {

	public System.Object presentingViewController;

	public Text shopTitleText;

	public ShopListPopulator shopListPopulator;
	public ShopDetailPanelController normalShopDetailPanelController;
	public ShopDetailPanelController horizontalShopDetailPanelController;
	public CurrencyPanelController currencyPanelController;
	public MessagePanel messagePanel;
	public InsufficientFundsMessagePanel insufficientFundsMessagePanel;

	/// <summary>
	/// Holds whichever of the two serialized panels Awake chose; every later show, hide, SetItem
	/// and GetItem call goes through this one.
	/// </summary>
	private ShopDetailPanelController shopDetailPanelController;
	private ItemClass itemClass;
	GameData gameData;
	ApiClient apiClient;
	/// <summary>
	/// True while the detail panel is open; UpdatedItems reads it to leave the list selection alone
	/// while an item is being viewed.
	/// </summary>
	bool isShowingDetailPanel;

	/// <summary>
	/// Setup runs here so the panel choice and delegates exist before Start hides the panel. Both
	/// panels are deactivated first, so only the chosen one can be shown later.
	/// </summary>
	void Awake() {
		apiClient = ApiClient.SharedClient(null);
		itemClass = NavigationController.SharedController().CurrentItemClass();
		gameData = GameData.SharedData();
		shopTitleText.text = gameData.GetStoreNameForItemClass(itemClass);
		normalShopDetailPanelController.gameObject.SetActive(false);
		horizontalShopDetailPanelController.gameObject.SetActive(false);
		// Backgrounds, paints, rims, vehicle themes and tyres get the horizontal panel; every
		// other class falls back to the normal one.
		if(itemClass == ItemClass.BACKGROUND || itemClass == ItemClass.PAINT || itemClass == ItemClass.RIM || itemClass == ItemClass.VEHICLE_THEME || itemClass == ItemClass.TYRE ) {
			shopDetailPanelController = horizontalShopDetailPanelController;
		} else {
			shopDetailPanelController = normalShopDetailPanelController;
		}
		shopListPopulator.itemClass = itemClass;
		shopListPopulator.SetDelegate(gameObject);
		shopDetailPanelController.SetActionDelegate(gameObject);
		shopListPopulator.ReloadData();
	}

	void Start () {
		HideDetailPanel();

		shopTitleText.text = gameData.GetStoreNameForItemClass(itemClass);

        EventHandler.SharedEventHandler().ShopShow(itemClass);
	}

	/// <summary>
	/// The purchase event is sent right after the request goes out, before the outcome is known;
	/// success and failure events are sent later from the callbacks.
	/// </summary>
	public void PurchaseItem(Item anItem) {
		apiClient.PurchaseItem(anItem, this);
		EventHandler.SharedEventHandler().ShopItemPurchase(itemClass, anItem.Id);
	}

	private void SelectedItem(Item anItem) {
		shopDetailPanelController.SetItem(anItem);
		ShowDetailPanel();
        EventHandler.SharedEventHandler().ShopItemPress(itemClass, anItem.Id);
	}

	/// <summary>
	/// Re-selects the equipped item after the list updates, but skips this while the detail panel
	/// is open so the selection does not change under the viewed item.
	/// </summary>
	void UpdatedItems (List<Item> items) {
		if(isShowingDetailPanel)
			return;
		shopListPopulator.SelectEquippedItem();
	}

	// Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// Pops the scene, asks the presenting view to refresh, then destroys the object named ShopUI;
    /// a successful applyItem callback also leaves through here.
    /// </summary>
    public void OnBackButtonPressed()
    {
		NavigationController.SharedController().PopScene(false);

        UpdatePresentingView();

        GameObject toDestroy = GameObject.Find("ShopUI");
        Destroy(toDestroy);
    }

	/// <summary>
	/// Finds the object named ViewController and sends StoreUpdateCallback to the first matching
	/// garage, wardrobe or signup controller on it; with none attached, nothing is sent. The object
	/// must exist, because its result is used without a null check.
	/// </summary>
	void UpdatePresentingView() {
        GameObject presentingView = GameObject.Find("ViewController");
        if (presentingView.GetComponent<GarageViewController>() != null) {
            GarageViewController garageController = presentingView.GetComponent<GarageViewController>();
            garageController.SendMessage("StoreUpdateCallback");
        } else if (presentingView.GetComponent<WardrobeViewController>() != null) {
            WardrobeViewController wardrobeController = presentingView.GetComponent<WardrobeViewController>();
			wardrobeController.SendMessage("StoreUpdateCallback");
        } else if (presentingView.GetComponent<NewPlayerSignupController>() != null) {
            NewPlayerSignupController signupController = presentingView.GetComponent<NewPlayerSignupController>();
            signupController.SendMessage("StoreUpdateCallback");
        }
    }
	/// <summary>
	/// These two methods keep isShowingDetailPanel in step with the panel's active state, so show
	/// or hide the panel only through them.
	/// </summary>
	public void ShowDetailPanel() {
		isShowingDetailPanel = true;
		shopDetailPanelController.gameObject.SetActive(true);
	}

	public void HideDetailPanel() {
		isShowingDetailPanel = false;
		shopDetailPanelController.gameObject.SetActive(false);
	}

	private System.Object GetItemFromEntry(Item anItem){
		PropertyInfo[] properties = anItem.GetType().GetProperties();
		foreach (PropertyInfo property in properties) {
			if(property.GetValue(anItem.ItemData, null) != null){
				return property.GetValue(anItem.ItemData, null);
			}
		}
		return null;
	}

	private MethodInfo GetMethodForItem(string methodName, System.Object anItem){
		MethodInfo methodInfo = typeof(ShopViewController).GetMethod(methodName,
		                                                             BindingFlags.NonPublic | BindingFlags.Instance,
		                                                             null, new Type[]{anItem.GetType()}, null);
		return methodInfo;
	}

	/// <summary>
	/// Unlike PurchaseItem, this splits the event by unlock status: a SOFT_LOCKED item is reported
	/// as an early-unlock purchase.
	/// </summary>
	public void PurchaseEntry (Item anItem) {
		apiClient.PurchaseItem(anItem, this);
		if(anItem.UnlockStatus == UnlockStatus.SOFT_LOCKED) {
			EventHandler.SharedEventHandler().ShopItemPurchaseEarlyUnlock(itemClass, anItem.Id);
		} else {
			EventHandler.SharedEventHandler().ShopItemPurchase(itemClass, anItem.Id);
		}
	}

	/// <summary>
	/// Consumables are reported as applied and other items as equipped; the outcome arrives later
	/// in ApiRequestCallback with method applyItem.
	/// </summary>
	public void ApplyEntry (Item anItem) {
		apiClient.ApplyItem(anItem, this);
		if(anItem.Consumable) {
			EventHandler.SharedEventHandler().ShopItemApplyConsumable(itemClass, anItem.Id);
		} else {
			EventHandler.SharedEventHandler().ShopItemEquip(itemClass, anItem.Id);
		}
	}

	/// <summary>
	/// Only applyItem and purchaseItem get extra handling; any other method name only updates the
	/// player. A null response is logged and changes nothing else.
	/// </summary>
	public void ApiRequestCallback(ItemResponse itemResponse, String method) {
		if(itemResponse != null) {
			gameData.UpdatePlayer(itemResponse.Player);
			if(method.Equals("applyItem")) {
				if(itemResponse.Item.Consumable) {
					EventHandler.SharedEventHandler().ShopItemApplyConsumableSucess(itemClass, itemResponse.Item.Id, itemResponse.Item.SoftConsumablePrice, itemResponse.Item.HardConsumablePrice);

				}
				OnBackButtonPressed();
			} else if (method.Equals("purchaseItem")) {
				// Prices are read from the item still set on the panel, not from the response, so
				// the panel must still hold the purchased item when this runs.
				Item itemFromButton = shopDetailPanelController.GetItem();
				if(itemFromButton.UnlockStatus == UnlockStatus.SOFT_LOCKED) {
					EventHandler.SharedEventHandler().ShopItemPurchaseEarlyUnlockSucess(itemClass, itemResponse.Item.Id);
					// An early unlock is recorded twice: once as an unlock, and once as a purchase
					// with zero soft price and the hard price.
					EventHandler.SharedEventHandler().ShopItemPurchaseSucess(itemClass, itemResponse.Item.Id, 0, itemFromButton.HardPrice);
				} else {
					// The hard price is passed only when the soft price is zero or below; for
					// example, soft 0 and hard 50 give (0, 50), while soft 100 and hard 50 give
					// (100, 0).
					EventHandler.SharedEventHandler().ShopItemPurchaseSucess(itemClass, itemResponse.Item.Id, itemFromButton.SoftPrice, itemFromButton.SoftPrice <= 0 ? itemFromButton.HardPrice : 0);
				}
				shopListPopulator.ReloadData();
				currencyPanelController.UpdateLabels();
				shopDetailPanelController.SetItem(itemResponse.Item);
			}
		} else {
			Debug.LogError("WARNING! API Callback with no item response");
		}
	}

	/// <summary>
	/// Shows the funds message, then reports a failure for the item on the panel: an apply failure
	/// for applyItem, otherwise an early-unlock or purchase failure by its unlock status.
	/// </summary>
	public void ApiRequestException(InsufficientFundsException ex, String method) {
		String headline = "Not enough cash?";
		String body = "You do not have enough funds to purchase this item. Visit the currency shop to buy more.";
		insufficientFundsMessagePanel.ShowMessage(headline, body, "VISIT STORE", "CANCEL");
		if(method.Equals("applyItem")) {
			EventHandler.SharedEventHandler().ShopItemApplyConsumableFailure(itemClass, shopDetailPanelController.GetItem().Id);
		} else {
			if(shopDetailPanelController.GetItem().UnlockStatus == UnlockStatus.SOFT_LOCKED) {
				EventHandler.SharedEventHandler().ShopItemPurchaseEarlyUnlockFailure(itemClass, shopDetailPanelController.GetItem().Id);
			} else {
				EventHandler.SharedEventHandler().ShopItemPurchaseFailure(itemClass, shopDetailPanelController.GetItem().Id);
			}
		}
	}

	/// <summary>
	/// Only shows a message; no failure event is sent for this case.
	/// </summary>
	public void ApiRequestException(ItemNotOwnedException ex, String method) {
		String headline = "Item not owned";
		String body = "You seem to be trying to equip an item you do not own. Check the ownership state of the item or try again later.";
		messagePanel.ShowMessage(headline, body, "Ok");
	}

}
