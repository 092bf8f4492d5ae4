/*
 * Runs the tyre picker: tapping a tyre sends an apply request at once, and the description of the
 * equipped tyre is shown. A response with a player updates GameData and reloads the list. Back
 * pops the scene, notifies the presenting controller and destroys the TyreSelectionUI object.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Jalrivik.Belberen.Item;
using Jalrivik.Belberen.Player;
using System;

public class TyreSelectionMenu: MonoBehaviour {

	public TyreListPopulator tyreListPopulator;
	public Text tyreDescriptionText;
	ApiClient _apiClient;

	void Awake () {
		this.tyreDescriptionText.text = String.Empty;
		this._apiClient = ApiClient.SharedClient( null );
		this.tyreListPopulator.SetDelegate (this.gameObject);
	}

	void Start() {
		EventHandler.SharedEventHandler().TyreSelectionShow();
	}

	private void SelectedItem( Item anItem ) {
		this._apiClient.ApplyItem (anItem,this);
		EventHandler.SharedEventHandler().TyreSelectionPress(anItem.Id);
	}

	private void UpdatedItems( List<Item> items ) {
		this.tyreDescriptionText.text = String.Empty;
		// With several equipped items the last one's description is shown; with none the text
		// stays empty.
		foreach ( Item item in items )  {
			if ( item.Equipped ) {
				this.tyreDescriptionText.text = item.Description;
			}
		}
	}

	public void OnBackButtonPressed() {
		NavigationController.SharedController ().PopScene (false);

		this.UpdatePresentingView ();
		
		GameObject viewController = GameObject.Find ("TyreSelectionUI");
		GameObject.Destroy (viewController);
	}

	private void UpdatePresentingView() {

		GameObject viewController = GameObject.Find ("ViewController");
		// Anything that is not a garage controller is treated as a wardrobe controller.
		if (viewController.GetComponent<GarageViewController> () != null) {
			GarageViewController vc = viewController.GetComponent<GarageViewController> ();
			vc.SendMessage ("StoreUpdateCallback");
		} else {
			WardrobeViewController vc = viewController.GetComponent<WardrobeViewController> ();
			vc.SendMessage ("StoreUpdateCallback");
		}
	}

	public void ApiRequestCallback( ItemResponse itemResponse, String method ) {
		if (itemResponse.Player != null) {
			GameData.SharedData().UpdatePlayer(itemResponse.Player);
			this.tyreListPopulator.ReloadData();
		} else {
		    Debug.LogError ("Cannot set item !");
		}
	}

	public void ApiRequestException ( Jalrivik.Belberen.ItemNotOwnedException ex, String method ) {
		Debug.Log ("Item not owned !");
	}
}
