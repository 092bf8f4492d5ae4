/*
 * Shows the local player's vehicle in the garage and routes button presses to the shop, tyre
 * selection, tuning or a practice race. Start labels the shop buttons with the store names for
 * each item class and builds the vehicle model. Leaving for a shop or sub-scene hides the garage
 * menu, and StoreUpdateCallback shows it again and rebuilds the vehicle from freshly read player
 * data. Going back and starting practice both disable the event system after the navigation
 * request.
 */
using System;


using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using Jalrivik.Belberen;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Item;

public class GarageViewController : MonoBehaviour {
    /// <summary>
    /// The track id sent to PlayPracticeTrack when practice is pressed.
    /// </summary>
    private const string practiceTrackID = "JunkyardTrack";
    public GameObject vehicleSlot;

	public GameObject garageMenu;
	public Text carButtonText;
	public Text rimsButtonText;
	public Text themesButtonText;
	public Text paintButtonText;
	public Text wheelsButtonText;
    public GameObject eventSystemGameObject;

	private Player _localPlayer;
	private GameObject _vehicle;

    void Start () {
		GameData gameData = GameData.SharedData ();
        _localPlayer = gameData.localPlayer;

		// Button captions come from the store names GameData gives for each item class,
		// upper-cased, so they match the shop titles.
		carButtonText.text = gameData.GetStoreNameForItemClass (ItemClass.VEHICLE).ToUpper();
		rimsButtonText.text = gameData.GetStoreNameForItemClass (ItemClass.RIM).ToUpper();
		themesButtonText.text = gameData.GetStoreNameForItemClass (ItemClass.VEHICLE_THEME).ToUpper();
		paintButtonText.text = gameData.GetStoreNameForItemClass (ItemClass.PAINT).ToUpper();
		wheelsButtonText.text = gameData.GetStoreNameForItemClass (ItemClass.TYRE).ToUpper();

		ReloadVehicle();
        EventHandler.SharedEventHandler().GarageShow();
   	}

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape is handled only while the garage is the active scene, so it does nothing here
            // while a presented sub-scene is active.
            if (SceneManager.GetActiveScene().name.Equals("GarageScene"))
            {
                OnBackPressed();
            }
        }
    }

    public void StoreUpdateCallback() {
        garageMenu.SetActive (true);
		// Re-reads the local player from GameData before rebuilding, so the model uses whatever
		// player object GameData holds now.
		_localPlayer = GameData.SharedData().localPlayer;
        ReloadVehicle ();
    }

    // This code is ran when we need to update the displayed vehicle.
    // For example, when the player bought a theme or chose another vehicle to drive.
	private void ReloadVehicle() /* private */ {
		// The old model is destroyed first, so the slot never holds two vehicles.
		if (_vehicle != null) {
			Destroy (_vehicle);
		}

		AvatarBuilder avatarBuilder = new AvatarBuilder ();
		_vehicle = avatarBuilder.BuildVehicleForPlayer (_localPlayer, vehicleSlot);
	}

    public void OnBackPressed()
    {
        bool aShouldPopToMainMenu = true;
        NavigationController.SharedController().PopScene(aShouldPopToMainMenu);
        eventSystemGameObject.SetActive(false);
    }
    
    public void OnCarButtonPressed() {
        OnShopButtonPressed (ItemClass.VEHICLE);
        EventHandler.SharedEventHandler().GarageCarPress();
    }

    public void OnRimsButtonPressed() {
        OnShopButtonPressed (ItemClass.RIM);
        EventHandler.SharedEventHandler().GarageRimPress();
    }

    public void OnPaintButtonPressed() {
        OnShopButtonPressed (ItemClass.PAINT);
        EventHandler.SharedEventHandler().GaragePaintPress();
    }

    public void OnThemesButtonPressed() {
        OnShopButtonPressed (ItemClass.VEHICLE_THEME);
        EventHandler.SharedEventHandler().GarageThemePress();
    }

    /// <summary>
    /// Hides the menu before the shop opens. StoreUpdateCallback turns it back on.
    /// </summary>
    public void OnShopButtonPressed(ItemClass itemClass) {
        garageMenu.SetActive (false);
		NavigationController.SharedController().PresentShop("ShopScene", itemClass);
    }

    /// <summary>
    /// Wheels and tuning open plain scenes with PresentScene instead of the item shop.
    /// </summary>
    public void OnWheelsButtonPressed() {
        garageMenu.SetActive (false);
		NavigationController.SharedController().PresentScene("TyreSelectionMenu");
        EventHandler.SharedEventHandler().GargeTyrePress();
    }

    public void OnTuningButtonPressed() {
        garageMenu.SetActive (false);
		NavigationController.SharedController().PresentScene("TuningMenu");
        EventHandler.SharedEventHandler().GarageTuningPress();
    }

    public void OnPracticeRacePressed() {   
		NavigationController.SharedController ().PlayPracticeTrack (practiceTrackID, RaceType.PRACTICE_RACE_TYPE);
		EventHandler.SharedEventHandler().GaragePracticePress();
        eventSystemGameObject.SetActive(false); 
    }
}
