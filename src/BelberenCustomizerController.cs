/*
 * Runs the customization screen where the player browses hero eye, mouth and tint items, opens a
 * detail panel for one of them, and buys or equips it through the shared ApiClient. The list
 * populator and the detail panel are given this GameObject as their delegate, which is how
 * SelectedItem, UpdatedItems, PurchaseEntry and ApplyEntry are reached. Each ApiClient request
 * answers through ApiRequestCallback or one of the ApiRequestException overloads, which refresh
 * the player in GameData, the list and the panel, or show a message panel. isShowingDetailPanel is
 * shared between the panel methods and UpdatedItems. Leaving pops the scene, tells the presenting
 * controller through StoreUpdateCallback and destroys the ShopUI object.
 */
using Jalrivik.Belberen.Item;
using Jalrivik.Belberen.Player;
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class BelberenCustomizerController : MonoBehaviour {

	public System.Object presentingViewController;
	public Text shopTitleText;
	public ShopListPopulator shopListPopulator;
	public SimpleShopDetailPanelController shopDetailPanelController;
	public CurrencyPanelController currencyPanelController;
	public MessagePanel messagePanel;
	public InsufficientFundsMessagePanel insufficientFundsMessagePanel;

	public Button eyesButton;
	public Button mouthButton;
	public Button poseButton;
	public Button paletteButton;

	public Image eyesButtonIcon;
	public Image mouthButtonIcon;
	public Image poseButtonIcon;
	public Image paletteButtonIcon;

	public Color iconSelectedColor;
	public Color iconDefaultColor;

	private GameData gameData;
	private ApiClient apiClient;
	/// <summary>
	/// Set only by ShowDetailPanel and HideDetailPanel; while true, UpdatedItems leaves the panel
	/// alone so a list reload does not replace the item the player opened.
	/// </summary>
	private bool isShowingDetailPanel;

	void Awake () {
		this.apiClient = ApiClient.SharedClient( null );
		this.gameData = GameData.SharedData ();
	}

	void Start() {
		// Delegates are set before the first reload so the populator and panel can report back to
		// this object from the start.
		this.shopListPopulator.SetDelegate (this.gameObject);
		this.shopDetailPanelController.SetActionDelegate (this.gameObject);
		this.ReloadShopListWithClass (ItemClass.HERO_EYE);
		// Runs after the first reload and resets isShowingDetailPanel, so the screen opens with
		// the panel closed on the eyes section.
		this.HideDetailPanel ();

		EventHandler.SharedEventHandler().BelberenCustomizationShow();
	}

	private void SelectedItem( Item anItem ) {

		// Only the eye, mouth and tint classes report a press event; any other class skips the
		// switch, but the panel is still filled and shown.
		switch ( anItem.ItemClass ) {
			case ItemClass.HERO_EYE: {
				EventHandler.SharedEventHandler().BelberenCustomizationEyesPress(anItem.ItemClass, anItem.Id);
				break;
			}
			case ItemClass.HERO_MOUTH: {
				EventHandler.SharedEventHandler().BelberenCustomizationMouthPress(anItem.ItemClass, anItem.Id);
				break;
			}
			case ItemClass.HERO_TINT: {
				EventHandler.SharedEventHandler().BelberenCustomizationTintPress(anItem.ItemClass, anItem.Id);
				break;
			}
		}

		this.shopDetailPanelController.SetItem (anItem);
		this.ShowDetailPanel ();
	}

	private void UpdatedItems( List<Item> items ) {

		// Once the player has opened an item, list updates do not switch the panel to the equipped
		// item.
		if (isShowingDetailPanel)
			return;

		// Only the first equipped item is shown; if none is equipped the panel keeps its current
		// state.
		foreach (Item item in items) {
			if (item.Equipped) {
				this.shopDetailPanelController.SetItem (item);
				this.ShowDetailPanel ();	// automatically show the item detail IF there is a selected item
				break;
			}
		}
	}

	public void OnBackButtonPressed() {
		// The scene is popped before the presenting controller is told to refresh, and the ShopUI
		// root is destroyed last, found by that exact name.
		NavigationController.SharedController ().PopScene (false);

		this.UpdatePresentingView ();
		
		GameObject shopUI = GameObject.Find ("ShopUI");
		GameObject.Destroy (shopUI);
	}

	private void UpdatePresentingView() {

		// Checks the ViewController object for a garage, wardrobe or new-player signup controller
		// in that order; only the first match gets StoreUpdateCallback, and if none matches
		// nothing is sent.
		GameObject viewController = GameObject.Find ("ViewController");
		if (viewController.GetComponent<GarageViewController> () != null) {
			GarageViewController vc = viewController.GetComponent<GarageViewController> ();
			vc.SendMessage ("StoreUpdateCallback");
		} else 
		if (viewController.GetComponent<WardrobeViewController> () != null) {
			WardrobeViewController vc = viewController.GetComponent<WardrobeViewController> ();
			vc.SendMessage ("StoreUpdateCallback");
		} 
		else 
		if (viewController.GetComponent<NewPlayerSignupController> () != null) {
			NewPlayerSignupController vc = viewController.GetComponent<NewPlayerSignupController> ();
			vc.SendMessage ("StoreUpdateCallback");
		}
	
	}

	public void ShowDetailPanel() {
		this.isShowingDetailPanel = true;
		this.shopDetailPanelController.gameObject.SetActive (true);
	}
	
	public void HideDetailPanel() {
		this.isShowingDetailPanel = false;
		this.shopDetailPanelController.gameObject.SetActive (false);
	}

	public void DidPressEyesButton() {
		this.ReloadShopListWithClass (ItemClass.HERO_EYE);
	}

	public void DidPressMouthButton() {
		this.ReloadShopListWithClass (ItemClass.HERO_MOUTH);
	}

	public void DidPressPoseButton() {
	}

	public void DidPressTintButton() {
		this.ReloadShopListWithClass (ItemClass.HERO_TINT);
	}

	/// <summary>
	/// Switches the list to one section: reports the change, points the populator at the class,
	/// sets the delegate again and reloads.
	/// </summary>
	private void ReloadShopListWithClass(ItemClass itemClass) {
		EventHandler.SharedEventHandler().BelberenCustomizationSectionChange(itemClass);

		this.shopListPopulator.itemClass = itemClass;
		this.shopListPopulator.SetDelegate (this.gameObject);
		this.shopListPopulator.ReloadData ();

		// For HERO_MOUTH, the mouth icon gets iconSelectedColor and the eyes and palette icons get
		// iconDefaultColor; poseButtonIcon is never recoloured here.
		this.eyesButtonIcon.color = itemClass.Equals (ItemClass.HERO_EYE) ? this.iconSelectedColor : this.iconDefaultColor;
		this.mouthButtonIcon.color = itemClass.Equals (ItemClass.HERO_MOUTH) ? this.iconSelectedColor : this.iconDefaultColor;
		this.paletteButtonIcon.color = itemClass.Equals (ItemClass.HERO_TINT) ? this.iconSelectedColor : this.iconDefaultColor;
	}

	// Items in the shop are POLYMORPHIC. The Thrift serialization library retains the concrete class information of the
	// item object but when we fetch the item from the shop result we only get a generic Item object.
	private System.Object GetItemFromEntry( Item anItem ) {

		// The actual item that we want to dig up
		// The ItemData object (that extends Item) will have one non null property 
		// getter method of which looks like (js code) ItemData.__isset.<item type> ? ItemData.<item type> : null 

		PropertyInfo[] properties = anItem.GetType ().GetProperties ();

		// Returns the first property value that is not null, in the order GetProperties gives
		// them, or null when every value is null.
		for (int i = 0; i < properties.Length; i++) {

			if (properties [i].GetValue (anItem.ItemData, null) != null) {
				return properties [i].GetValue (anItem.ItemData, null);
			}
		}

		return null;
	}

	/*
	 * the methodName is the SpecUtil trait that we want to access without the "with" prefix, e.g. "Name", "BackBumper", etc.
	 */

	private MethodInfo GetMethodForItem( String methodName, System.Object anItem ) {
			
		// Finds a non-public instance method on ShopViewController by name whose single parameter
		// type is exactly the runtime type of anItem; with no such method the result is null.
		return typeof(ShopViewController).GetMethod ( methodName, BindingFlags.Instance | BindingFlags.NonPublic, null, new [] { anItem.GetType () }, null );
	}

	public void PurchaseEntry( Item anItem ) {
		// The result arrives in ApiRequestCallback with method "purchaseItem", or in an
		// ApiRequestException overload.
		apiClient.PurchaseItem (anItem, this);
	}

	public void ApplyEntry( Item anItem ) {
		apiClient.ApplyItem (anItem, this);

		// The equip event is reported as soon as the request is sent, before the server answers.
		switch ( anItem.ItemClass ) {
			case ItemClass.HERO_EYE: {
				EventHandler.SharedEventHandler().BelberenCustomizationEyesEquip(anItem.ItemClass, anItem.Id);
				break;
			}
			case ItemClass.HERO_MOUTH: {
				EventHandler.SharedEventHandler().BelberenCustomizationMouthEquip(anItem.ItemClass, anItem.Id);
				break;
			}
			case ItemClass.HERO_TINT: {
				EventHandler.SharedEventHandler().BelberenCustomizationTintEquip(anItem.ItemClass, anItem.Id);
				break;
			}
		}
	}

	// Generic callback from the Api
	// This function needs to update the store list AND the player UI.
	public void ApiRequestCallback( ItemResponse itemResponse, String method ) {
		// A null response is only logged; the player, list and panel stay as they were.
		if (itemResponse != null) {
			this.gameData.UpdatePlayer (itemResponse.Player);
			// Currency labels are refreshed only when method equals "purchaseItem".
			if ( method.Equals ("purchaseItem")) {
				currencyPanelController.UpdateLabels();
			}
			this.shopListPopulator.ReloadData();

			// The panel is refilled with the item from the response so it shows the updated owned
			// or equipped state.
			this.shopDetailPanelController.SetItem (itemResponse.Item);
		} else {
		    Debug.LogError ("WARNING! API Callback with no item response");
		}
	}

	public void ApiRequestException( Jalrivik.Belberen.InsufficientFundsException ex, String method ) {

		String title = "Not enough cash?";
		String message = "You do not have enough funds to purchase this item. Visit the currency shop to buy more.";

		// Offers two choices, unlike the single-button message panel used for the not-owned case.
		this.insufficientFundsMessagePanel.ShowMessage (title, message, "VISIT STORE", "CANCEL");
	}

	public void ApiRequestException( Jalrivik.Belberen.ItemNotOwnedException ex, String method ) {
		
		String title = "Item not owned";
		String message = "You seem to be trying to equip an item you do not own. Check the ownership state of the item or try again later.";
		
		this.messagePanel.ShowMessage (title, message, "Ok");
	}
}
