using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Item;
using Jalrivik.Belberen.Player;
using System.Reflection;

/// <summary>
/// Starter vehicle picker used during signup. A successful purchase or apply ends the step through
/// DidSelectCar.
/// </summary>
public class VehiclePickerController: MonoBehaviour {

	public NewPlayerSignupController signupController;
	public Text shopTitleText;
	public VehiclePickerListPopulator vehiclePickerListPopulator;
	public VehiclePickerDetailPanelController horizontalShopDetailPanelController;
	public MessagePanel messagePanel;

	private ItemClass itemClass;
	private GameData gameData;
	private ApiClient apiClient;
	private bool isShowingDetailPanel;

	void Awake () {
		this.apiClient = ApiClient.SharedClient( null );
		// The item class comes from the navigation state when the scene loads, and is set on the
		// populator before it reloads.
		this.itemClass = NavigationController.SharedController ().CurrentItemClass ();

		this.gameData = GameData.SharedData ();
		this.shopTitleText.text = this.gameData.GetStoreNameForItemClass (this.itemClass);

		this.horizontalShopDetailPanelController.gameObject.SetActive (false);

		this.vehiclePickerListPopulator.itemClass = this.itemClass;
		this.vehiclePickerListPopulator.SetDelegate (this.gameObject);
		this.horizontalShopDetailPanelController.SetActionDelegate (this.gameObject);
	}

	void Start () {
		this.HideDetailPanel ();

		this.shopTitleText.text = this.gameData.GetStoreNameForItemClass (this.itemClass);
	}

	public void PurchaseItem( Item anItem ) {
		this.apiClient.PurchaseItem (anItem, this);
		// The chosen event is logged when the purchase is sent, whatever the server answers.
		EventHandler.SharedEventHandler().TutorialCarSelectionChosen(anItem.Id);
	}

	private void SelectedItem ( Item anItem ) {
		this.horizontalShopDetailPanelController.SetItem (anItem);
		this.ShowDetailPanel ();
		EventHandler.SharedEventHandler().TutorialCarSelectionClicked(anItem.Id);
	}

	/// <summary>
	/// Opens the first equipped vehicle only while no panel is showing, so the player's own
	/// selection is kept.
	/// </summary>
	private void UpdatedItems ( List<Item> items ) {

		if (isShowingDetailPanel)
			return;

		foreach (Item item in items) {
			if (item.Equipped) {
				this.horizontalShopDetailPanelController.SetItem (item);
				this.ShowDetailPanel ();	// automatically show the item detail IF there is a selected item
				break;
			}
		}
	}

	public void ShowDetailPanel() {
		this.isShowingDetailPanel = true;
		this.horizontalShopDetailPanelController.gameObject.SetActive (true);
	}
	
	public void HideDetailPanel() {
		this.isShowingDetailPanel = false;
		this.horizontalShopDetailPanelController.gameObject.SetActive (false);
	}

	// Items in the shop are POLYMORPHIC. The Thrift serialization library retains the concrete class information of the
	// item object but when we fetch the item from the shop result we only get a generic Item object.
	private System.Object GetItemFromEntry( Item anItem ) {

		// The actual item that we want to dig up
		// The ItemData object (that extends Item) will have one non null property 
		// getter method of which looks like (js code) ItemData.__isset.<item type> ? ItemData.<item type> : null 

		PropertyInfo[] properties = anItem.GetType ().GetProperties ();

		// The first non-null property is returned. Properties come from anItem's type but are read
		// from anItem.ItemData.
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

		// Needs an exact runtime-type match among ShopViewController's non-public instance
		// methods; null if there is none.
		return typeof(ShopViewController).GetMethod ( methodName, BindingFlags.Instance | BindingFlags.NonPublic, null, new [] { anItem.GetType () }, null );
	}
	
	public void PurchaseEntry( Item anItem ) {
		apiClient.PurchaseItem (anItem, this);
	}

	public void ApplyEntry( Item anItem ) {
		apiClient.ApplyItem (anItem, this);
	}

	// Generic callback from the Api
	// This function needs to update the store list AND the player UI.
	public void ApiRequestCallback( ItemResponse itemResponse, String method ) {
		// Any non-null response advances signup, including one from ApplyEntry.
		if (itemResponse != null) {
			this.gameData.UpdatePlayer (itemResponse.Player);
			this.signupController.DidSelectCar ();
		} else {
		    Debug.LogError ("WARNING! API Callback with no item response");
		}
	}

	public void ApiRequestException( Jalrivik.Belberen.InsufficientFundsException ex, String method ) {

		String title = "Insufficient funds";
		String message = "You seem to have insufficient funds. Check your in-app currency balance or try again later.";
		
		this.messagePanel.ShowMessage (title, message, "Ok");
	}

	public void ApiRequestException( Jalrivik.Belberen.ItemNotOwnedException ex, String method ) {
		
		String title = "Item not owned";
		String message = "You seem to be trying to equip an item you do not own. Check the ownership state of the item or try again later.";
		
		this.messagePanel.ShowMessage (title, message, "Ok");
	}
}
