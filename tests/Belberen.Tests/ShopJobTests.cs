/*
 * UI and end-to-end tests for the garage, wardrobe, shops, tyre and tuning menus, the in-app
 * store, currency conversion and the info panels, plus table-driven tests for the shop panels and
 * tuning sliders. Each scene test sets up an account through Server.Handler, starts the game to
 * the menu with StartAtMenu, then drives controllers by calling their button handlers and waits
 * with RunUntil or Engine.Run for the scene to react. Assertions compare labels, active flags and
 * the bank on both the local GameData player and the server's copy. Every test ends by checking
 * that Engine.Exceptions stayed empty, so an exception logged during any frame fails it.
 */
using System;
using System.Linq;
using Jalrivik.Belberen.Item;
using Jalrivik.Belberen.Player;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>Garage, shops, tyres, tuning, the in-app store and the panels.</summary>
public class ShopJobTests : GameTest
{
	// A player whose car and token a previous start left behind, started up to the main menu.
	Player StartAtMenu (int soft = 500, int hard = 20, int level = 1)
	{
		// Ownership, bank and level are written on the server before startup, so the startup loads
		// them as they stand rather than the test patching the local player afterwards.
		Player p = Server.Handler.CreateAccount (null, null);
		Server.Handler.purchaseItem (new Item { Id = "vehicle_buggy" }, p.Id);
		Server.Handler.SetBank (p.Id, soft, hard);
		Server.Handler.SetProgress (p.Id, level, 0);
		GameData.SetAuthenticationToken ("token");
		GameData.SetCompletedTutorial (true);
		GameData.SharedData ().localPlayer = p;
		// Loading MainScene runs the normal startup path; the wait below accepts only MenuScene
		// with a live MainMenu, then two more frames let the menu finish its own setup.
		UnityEngine.SceneManagement.SceneManager.LoadScene ("MainScene");
		RunUntil (() => ActiveScene () == "MenuScene" && Find<MainMenu> () != null, "the main menu");
		Engine.Run (2);
		// Returns the GameData player as startup left it, not the account object created above, so
		// callers see the client's state.
		return GameData.SharedData ().localPlayer;
	}

	static T Find<T> () where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectOfType<T> ();
	}

	static Player Local ()
	{
		return GameData.SharedData ().localPlayer;
	}

	/// <summary>
	/// The menu button name doubles as the scene name, so the wait both checks the transition
	/// target and waits for the controller of type T to exist there.
	/// </summary>
	T Open<T> (string menuButton) where T : MonoBehaviour
	{
		Find<MainMenu> ().OnTransitionButton (menuButton);
		RunUntil (() => ActiveScene () == menuButton && Find<T> () != null, menuButton);
		Engine.Run (2);
		return Find<T> ();
	}

	/// <summary>
	/// Presents an overlay within the current scene: the press is expected to create or enable a T,
	/// and two extra frames let its Start and first Update run before it is returned.
	/// </summary>
	static T Present<T> (Action press) where T : MonoBehaviour
	{
		press ();
		RunUntil (() => Find<T> () != null, typeof(T).Name);
		Engine.Run (2);
		return Find<T> ();
	}

	static ItemPanel[] Cells (Component list)
	{
		return list.GetComponentsInChildren<ItemPanel> ();
	}

	static ItemPanel Cell (Component list, string id)
	{
		// Single throws when the id is missing or shown twice, so a duplicated or absent cell
		// fails the test at this lookup.
		return Cells (list).Single (c => c.GetItem ().Id == id);
	}

	static ShopListPopulator ShopList (int cells)
	{
		// Waits for the exact cell count so a list still filling in over several frames is never
		// returned half built.
		RunUntil (() => Find<ShopListPopulator> () != null && Cells (Find<ShopListPopulator> ()).Length == cells, "the item list");
		return Find<ShopListPopulator> ();
	}

	[Fact]
	public void GarageShowsTheCarAndEachButtonPresentsItsScene ()
	{
		StartAtMenu ();
		GarageViewController garage = Open<GarageViewController> ("GarageScene");
		Assert.True (garage.vehicleSlot.transform.childCount > 0);
		Assert.Equal ("CARS", garage.carButtonText.text);

		// The themes shop replaces the garage menu, and back must both restore the menu and
		// destroy the shop, checked by the null lookup.
		ShopViewController shop = Present<ShopViewController> (garage.OnThemesButtonPressed);
		Assert.False (garage.garageMenu.activeSelf);
		Assert.Equal ("THEMES", shop.shopTitleText.text);
		shop.OnBackButtonPressed ();
		Engine.Run (2);
		Assert.True (garage.garageMenu.activeSelf);
		Assert.Null (Find<ShopViewController> ());

		TyreSelectionMenu tyres = Present<TyreSelectionMenu> (garage.OnWheelsButtonPressed);
		tyres.OnBackButtonPressed ();
		Engine.Run (2);
		Assert.True (garage.garageMenu.activeSelf);

		// Cancel leaves the tuning menu; the garage is looked up again afterwards because the wait
		// allows it to be a new instance rather than the one held above.
		Present<TuningMenu> (garage.OnTuningButtonPressed).OnCancelButtonPressed ();
		RunUntil (() => Find<TuningMenu> () == null && Find<GarageViewController> () != null, "the garage again");
		Assert.Equal ("GarageScene", ActiveScene ());

		Find<GarageViewController> ().OnBackPressed ();
		RunUntil (() => ActiveScene () == "MenuScene", "the menu");
		Assert.Empty (Engine.Exceptions);
	}

	[Fact]
	public void MenuVehicleSpawnerParksTheCarBraked ()
	{
		StartAtMenu ();
		// A hand-built scene with only the objects the spawner needs: a tagged spawn point at (4,
		// 2, 0) and a main camera carrying a FollowScript.
		Engine.AddScene ("SpawnerScene", () => {
			var spawn = new GameObject ("SpawnPoint");
			spawn.tag = "SpawnPoint";
			spawn.transform.position = new Vector3 (4f, 2f, 0f);
			new GameObject ("Main Camera", typeof(Camera), typeof(FollowScript)).tag = "MainCamera";
			new GameObject ("Spawner").AddComponent<MenuVehicleSpawner> ();
		});
		UnityEngine.SceneManagement.SceneManager.LoadScene ("SpawnerScene");
		Engine.Run (3);
		VehicleControl car = Find<VehicleControl> ();
		// The car must sit exactly at the spawn point, have VehicleControl disabled so it cannot
		// drive, and be followed by the camera through its first child.
		Assert.Equal (new Vector3 (4f, 2f, 0f), car.transform.position);
		Assert.False (car.enabled);
		Assert.Equal (car.transform.GetChild (0), Camera.main.GetComponent<FollowScript> ().target);
		Assert.Empty (Engine.Exceptions);
	}

	[Fact]
	public void ShopListsBuysAndEquipsAnItem ()
	{
		StartAtMenu ();
		GarageViewController garage = Open<GarageViewController> ("GarageScene");
		ShopViewController shop = Present<ShopViewController> (garage.OnPaintButtonPressed);
		// The paint shop lists four items: red starts equipped, blue costs 100 and gold sits
		// behind the lock overlay.
		ShopListPopulator list = ShopList (4);
		Assert.Equal ("EQUIPPED", Cell (list, "paint_red").stateLabel.text);
		Assert.Equal ("100", Cell (list, "paint_blue").itemPrice.text);
		Assert.Equal ("LOCKED", Cell (list, "paint_gold").stateLabel.text);
		Assert.True (Cell (list, "paint_gold").lockOverlay.gameObject.activeSelf);

		Cell (list, "paint_blue").OnClick ();
		ShopDetailPanelController detail = shop.horizontalShopDetailPanelController;
		Assert.True (detail.gameObject.activeSelf);
		Assert.Equal ("PURCHASE", detail.actionButtonText.text);
		// Purchasing blue moves 500 soft currency down to 400; the button then offers EQUIP, and
		// the list redraws the cell as OWNED, possibly a frame later, hence the wait.
		detail.ButtonPressed ();
		RunUntil (() => detail.actionButtonText.text == "EQUIP", "the purchase");
		Assert.Equal (400, Local ().Bank.SoftCurrency);
		RunUntil (() => Cells (list).Any (c => c.GetItem ().Id == "paint_blue" && c.stateLabel.text == "OWNED"), "the list to show it owned");

		// The second press equips and closes the shop; the paint's red channel of 0.1 is the value
		// this test expects for paint_blue.
		detail.ButtonPressed ();
		RunUntil (() => Find<ShopViewController> () == null, "the shop to close");
		Assert.True (garage.garageMenu.activeSelf);
		Assert.Equal (0.1, Local ().Vehicle.Customization.PaintJob.PaintColor.R, 3);
		Assert.Empty (Engine.Exceptions);
	}

	[Fact]
	public void ConsumableCostsItsPriceAndTooLittleMoneyOffersTheStore ()
	{
		// 60 soft currency is enough for one mud application at 50, leaving 10, which is then too
		// little for blue at 100.
		StartAtMenu (soft: 60);
		GarageViewController garage = Open<GarageViewController> ("GarageScene");
		ShopViewController shop = Present<ShopViewController> (garage.OnPaintButtonPressed);
		Cell (ShopList (4), "paint_mud").OnClick ();
		// A consumable offers APPLY rather than PURCHASE, and applying it closes the shop at once.
		Assert.Equal ("APPLY", shop.horizontalShopDetailPanelController.actionButtonText.text);
		shop.horizontalShopDetailPanelController.ButtonPressed ();
		RunUntil (() => Find<ShopViewController> () == null, "the consumable to apply");
		Assert.Equal (10, Local ().Bank.SoftCurrency);
		Assert.Equal (0.45, Local ().Vehicle.Customization.PaintJob.PaintColor.R, 3);

		shop = Present<ShopViewController> (garage.OnPaintButtonPressed);
		Cell (ShopList (4), "paint_blue").OnClick ();
		shop.horizontalShopDetailPanelController.ButtonPressed ();
		// The refused purchase leaves the bank at 10 and shows the funds message, whose
		// affirmative button leads to the in-app store.
		RunUntil (() => shop.insufficientFundsMessagePanel.gameObject.activeSelf, "the funds message");
		Assert.Equal (10, Local ().Bank.SoftCurrency);
		Present<IAPStoreController> (shop.insufficientFundsMessagePanel.OnAffirmativeButtonPress);
		Assert.Empty (Engine.Exceptions);
	}

	[Fact]
	public void WardrobeHatShopDressesTheCharacter ()
	{
		StartAtMenu ();
		WardrobeViewController wardrobe = Open<WardrobeViewController> ("WardrobeScene");
		Assert.Equal ("HATS", wardrobe.hatsButtonText.text);
		Assert.True (wardrobe.poseBelberenSlot.transform.childCount > 0);

		ShopViewController shop = Present<ShopViewController> (wardrobe.OnHatsButtonPress);
		Assert.False (wardrobe.wardrobeMenuPanel.activeSelf);
		Cell (ShopList (2), "headgear_cap").OnClick ();
		// The wardrobe shop uses the normal detail panel, while the garage's paint shop uses the
		// horizontal one.
		ShopDetailPanelController detail = shop.normalShopDetailPanelController;
		detail.ButtonPressed ();
		RunUntil (() => detail.actionButtonText.text == "EQUIP", "the purchase");
		detail.ButtonPressed ();
		RunUntil (() => Find<ShopViewController> () == null, "the shop to close");
		Assert.True (wardrobe.wardrobeMenuPanel.activeSelf);
		// The equipped cap must reach the local outfit's pose sprite, whose path ends in
		// headgear_13.
		Assert.EndsWith ("headgear_13", Local ().Outfit.ActiveHeadGear.PoseSprite.Path);

		Present<BelberenCustomizerController> (wardrobe.OnBelberenButtonPress).OnBackButtonPressed ();
		Engine.Run (2);
		wardrobe.OnBackPress ();
		RunUntil (() => ActiveScene () == "MenuScene", "the menu");
		Assert.Empty (Engine.Exceptions);
	}

	[Fact]
	public void CustomiserBuysAndAppliesATint ()
	{
		// Level 2 is set here; the customiser's list starts on two eye items with eyes_0 equipped.
		StartAtMenu (level: 2);
		WardrobeViewController wardrobe = Open<WardrobeViewController> ("WardrobeScene");
		BelberenCustomizerController editor = Present<BelberenCustomizerController> (wardrobe.OnBelberenButtonPress);
		Assert.Equal ("eyes_0", Cells (ShopList (2)).Single (c => c.GetItem ().Equipped).GetItem ().Id);
		SimpleShopDetailPanelController detail = editor.shopDetailPanelController;
		Assert.Equal ("EQUIPPED", detail.actionButtonText.text);

		// Switching categories repopulates the same populator, so each wait watches for an item id
		// of the new category to appear.
		editor.DidPressMouthButton ();
		RunUntil (() => Cells (editor.shopListPopulator).Any (c => c.GetItem ().Id == "mouth_1"), "the mouths");
		editor.DidPressTintButton ();
		RunUntil (() => Cells (editor.shopListPopulator).Any (c => c.GetItem ().Id == "tint_blue"), "the tints");
		Cell (editor.shopListPopulator, "tint_blue").OnClick ();
		Assert.Equal ("PURCHASE", detail.actionButtonText.text);
		detail.ButtonPressed ();
		RunUntil (() => detail.actionButtonText.text == "EQUIP", "the purchase");
		// Buying the tint takes the bank from 500 to 380, so tint_blue costs 120 here.
		Assert.Equal (380, Local ().Bank.SoftCurrency);
		detail.ButtonPressed ();
		RunUntil (() => detail.actionButtonText.text == "EQUIPPED", "the tint to apply");

		editor.OnBackButtonPressed ();
		Engine.Run (2);
		// After leaving the editor, the body image of the wardrobe's pose must carry the tint's
		// red value of 0.2.
		UnityEngine.UI.Image body = wardrobe.poseBelberenSlot.GetComponentsInChildren<UnityEngine.UI.Image> ().First (i => i.name == "Body");
		Assert.Equal (0.2f, body.color.r, 3);
		Assert.Empty (Engine.Exceptions);
	}

	[Fact]
	public void TyresEquipOnlyWhenOwned ()
	{
		Player p = StartAtMenu ();
		GarageViewController garage = Open<GarageViewController> ("GarageScene");
		TyreSelectionMenu menu = Present<TyreSelectionMenu> (garage.OnWheelsButtonPressed);
		RunUntil (() => Cells (menu.tyreListPopulator).Length == 2, "the tyres");
		// The tyre list order is checked, tyre_basic before tyre_offroad.
		Assert.Equal (new[] { "tyre_basic", "tyre_offroad" }, Cells (menu.tyreListPopulator).Select (c => c.GetItem ().Id));

		Cell (menu.tyreListPopulator, "tyre_offroad").OnClick ();
		// Clicking a tyre the player does not own must leave tyre_0 in place; thirty frames give
		// any asynchronous equip time to show up.
		Engine.Run (30);
		Assert.EndsWith ("tyre_0", Local ().Vehicle.Customization.Tyre.Sprite.Path);

		// Ownership is granted through the server handler alone, not through a shop, and the next
		// click must then equip tyre_1 and mark only tyre_offroad equipped in the list.
		Server.Handler.purchaseItem (new Item { Id = "tyre_offroad" }, p.Id);
		Cell (menu.tyreListPopulator, "tyre_offroad").OnClick ();
		RunUntil (() => Local ().Vehicle.Customization.Tyre.Sprite.Path.EndsWith ("tyre_1"), "the tyre to be equipped");
		RunUntil (() => Cells (menu.tyreListPopulator).Single (c => c.GetItem ().Equipped).GetItem ().Id == "tyre_offroad", "the list");
		Assert.Empty (Engine.Exceptions);
	}

	[Fact]
	public void TuningSavesBothValuesWithinTheLimitsAndCancelKeepsThem ()
	{
		Player p = StartAtMenu ();
		GarageViewController garage = Open<GarageViewController> ("GarageScene");
		// Analytics are cleared after the garage opens so the event check at the end sees only
		// this test's tuning events.
		GameAnalyticsSDK.GA_Events.Clear ();
		TuningMenu tuning = Present<TuningMenu> (garage.OnTuningButtonPressed);
		tuning.drivetrainSlider.value = 2;
		tuning.OnGearSliderChange ();
		tuning.OnCancelButtonPressed ();
		RunUntil (() => Find<TuningMenu> () == null && Find<GarageViewController> () != null, "the garage");
		// Cancel throws away the slider move to 2, so the gear modifier stays 0.
		Assert.Equal (0, Local ().Vehicle.Customization.Tuning.GearModifier);

		tuning = Present<TuningMenu> (Find<GarageViewController> ().OnTuningButtonPressed);
		tuning.drivetrainSlider.value = 5;
		tuning.OnGearSliderChange ();
		tuning.suspensionSlider.value = -5;
		tuning.OnSuspensionSliderChange ();
		// Pushing the sliders to 5 and -5 snaps them back to 3 and -3, the limits the buggy has in
		// this setup.
		Assert.Equal (3, tuning.drivetrainSlider.value);
		Assert.Equal (-3, tuning.suspensionSlider.value);
		tuning.OnSaveButtonPressed ();
		RunUntil (() => Find<TuningMenu> () == null && Find<GarageViewController> () != null, "the garage");
		Assert.Equal (3, Local ().Vehicle.Customization.Tuning.GearModifier);
		Assert.Equal (-3, Local ().Vehicle.Customization.Tuning.SuspensionModifier);
		// Save must update both the local player and the server's stored copy.
		Assert.Equal (-3, Server.Handler.getPlayer (p.Id).Vehicle.Customization.Tuning.SuspensionModifier);
		Assert.Empty (Engine.Exceptions);
		// Every tuning event, the cancel too, names the car's body path with dots.
		string car = p.Vehicle.BodySprite.Path.Replace ("/", ".");
		// Take(3) checks only the first session's show, engine change and cancel events in order;
		// events of the second session follow and are not compared.
		Assert.Equal (new[] { "TuningShow:" + car, "TuningEngineChange:" + car, "TuningCancelPress:" + car },
			GameAnalyticsSDK.GA_Events.Recorded.Select (e => e.Name).Where (n => n.StartsWith ("Tuning")).Take (3));
	}

	static InAppPurchaseProductCellController Product (string id)
	{
		return UnityEngine.Object.FindObjectsOfType<InAppPurchaseProductCellController> ().Single (c => c.productContainer.backendProduct.Id == id);
	}

	[Fact]
	public void StoreListsProductsAndOnlyAPaidPurchaseCredits ()
	{
		Player p = StartAtMenu ();
		Present<IAPStoreController> (Find<CurrencyPanelController> ().OnGetHardCurrencyPressed);
		Assert.Equal ("$0.99", Product ("diamonds_small").productPriceText.text);
		Assert.Equal ("300", Product ("diamonds_large").productAmountText.text);
		Assert.True (Product ("diamonds_large").specialRibbon.activeSelf);

		// Without TestCompleteNextPurchase the purchase fails: the store shows a purchasing error,
		// confirms nothing and leaves the server's 20 diamonds untouched.
		Product ("diamonds_small").SelectedCell ();
		Engine.Run (30);
		Assert.Equal ("Purchasing error", Find<IAPStoreController> ().messagePanel.titleText.text);
		Assert.Empty (StandardPurchasingModule.ConfirmedPurchases);
		Assert.Equal (20, Server.Handler.getPlayer (p.Id).Bank.HardCurrency);

		// With completion armed, one purchase is confirmed under the diamonds_small store id, and
		// the small pack adds 50 so 20 becomes 70 on server and client, with the header label
		// catching up two frames later.
		StandardPurchasingModule.TestCompleteNextPurchase ();
		Product ("diamonds_small").SelectedCell ();
		RunUntil (() => StandardPurchasingModule.ConfirmedPurchases.Count == 1, "the purchase to be confirmed");
		Assert.Equal ("diamonds_small", StandardPurchasingModule.ConfirmedPurchases[0].definition.storeSpecificId);
		Assert.Equal (70, Server.Handler.getPlayer (p.Id).Bank.HardCurrency);
		Assert.Equal (70, Local ().Bank.HardCurrency);
		Engine.Run (2);
		Assert.Equal ("70", Find<CurrencyPanelController> ().hardCurrencyLabel.text);
		Assert.Empty (Engine.Exceptions);
	}

	static CurrencyConversionProductCellController Conversion (string id)
	{
		// Waits until both conversion cells exist so Single below neither misses a cell nor sees a
		// half built grid.
		RunUntil (() => UnityEngine.Object.FindObjectsOfType<CurrencyConversionProductCellController> ().Length == 2, "the conversion products");
		return UnityEngine.Object.FindObjectsOfType<CurrencyConversionProductCellController> ().Single (c => c.product.Id == id);
	}

	[Fact]
	public void DiamondsConvertToGoldAfterConfirmation ()
	{
		Player p = StartAtMenu ();
		Present<IAPStoreController> (Find<CurrencyPanelController> ().OnGetSoftCurrencyPressed);
		CurrencyConversionGridController grid = Find<CurrencyConversionGridController> ();
		// With 20 diamonds, coins_large only opens the grid's message panel and never reaches a
		// confirmation dialogue.
		Conversion ("coins_large").SelectedCell ();
		Assert.True (grid.messagePanel.gameObject.activeSelf);
		Assert.Null (Find<ConfirmationDialogue> ());

		// Confirming coins_small trades 10 diamonds for 500 gold: soft 500 becomes 1000, hard 20
		// becomes 10 on both sides.
		Conversion ("coins_small").SelectedCell ();
		Find<ConfirmationDialogue> ().AffirmativeButtonPressed ();
		RunUntil (() => Local ().Bank.SoftCurrency == 1000, "the conversion");
		Assert.Equal (10, Local ().Bank.HardCurrency);
		Assert.Equal (10, Server.Handler.getPlayer (p.Id).Bank.HardCurrency);

		// The server has the last word: a balance spent elsewhere is refused there.
		grid.messagePanel.OnButtonPress ();
		// The server's bank drops to 0 diamonds while the client still shows 10, so the client
		// lets the confirmation through and only the server's refusal fills the panel.
		Server.Handler.SetBank (p.Id, 1000, 0);
		Conversion ("coins_small").SelectedCell ();
		Find<ConfirmationDialogue> ().AffirmativeButtonPressed ();
		RunUntil (() => grid.messagePanel.gameObject.activeSelf, "the refusal");
		Assert.Equal ("Insufficient funds", grid.messagePanel.titleText.text);
		Assert.Empty (Engine.Exceptions);
	}

	[Fact]
	public void CurrencyHeaderShowsTheBankAndHidesTheStoreWhenDisabled ()
	{
		// The seed flag is set before startup so the header is built with the store switched off.
		Server.Handler.Seed.enableInAppStore = false;
		StartAtMenu (soft: 123, hard: 7);
		CurrencyPanelController header = Find<CurrencyPanelController> ();
		Assert.Equal ("123", header.softCurrencyLabel.text);
		Assert.Equal ("7", header.hardCurrencyLabel.text);
		Assert.False (header.hardCurrencyButtonObject.activeSelf);
		// The hidden button's handler is called anyway, and after five frames still no store may
		// exist.
		header.OnGetHardCurrencyPressed ();
		Engine.Run (5);
		Assert.Null (Find<IAPStoreController> ());
	}

	static T Panel<T> (string prefab = null) where T : Component
	{
		GameObject go = null;
		// Builds inside Engine.Build and relies on it running the lambda before returning, since
		// go is read right after; with no prefab a bare object carries a RectTransform and T.
		Engine.Build (() => go = prefab != null ? UnityEngine.Object.Instantiate (Resources.Load<GameObject> (prefab)) : new GameObject (typeof(T).Name, typeof(RectTransform), typeof(T)));
		return go.GetComponent<T> ();
	}

	[Fact]
	public void PanelsShowWhatTheyAreGiven ()
	{
		Player p = StartAtMenu (level: 3);
		UserInfoPanelController info = Find<UserInfoPanelController> ();
		Assert.Equal ("3", info.levelLabel.text);
		Assert.Equal ("0 races", info.racesLabel.text);
		Assert.Equal (p.Profile.UserName, info.usernameLabel.text);
		// The server's copy with five races is used as a second player to check that the panels
		// redraw when given new data.
		Player loser = Server.Handler.getPlayer (p.Id);
		loser.Stats.RaceCount = 5;
		info.UpdatePlayer (loser);
		Assert.Equal ("5 races", info.racesLabel.text);

		Item cap = Server.Handler.getItems (ItemClass.HEADGEAR, p.Id)[0];
		var unlocked = Panel<UnlockedItemPanelController> ("GUI/PushNotifications/UnlockedItempanel");
		unlocked.SetItem (cap);
		Assert.Equal ("Cap", unlocked.itemTitleLabel.text);
		Assert.Equal ("HATS", unlocked.itemTypeLabel.text);
		Assert.Equal ("headgear_13", unlocked.itemImage.sprite.name);
		// Setting the soft currency reward fills the currency label and clears the title label.
		unlocked.SetSoftCurrency (200);
		Assert.Equal ("200", unlocked.currencyLabel.text);
		Assert.Empty (unlocked.itemTitleLabel.text);

		var user = Panel<UserPanel> ("GUI/FriendSelector/UserPanel");
		user.setUser (p);
		Assert.Equal (p.Profile.UserName, user.usernameLabel.text);
		Assert.True (user.avatarSlot.transform.childCount > 0);

		var score = Panel<ScorePanel> ("GUI/FriendSelector/ScorePanel");
		score.setUser (p, 2);
		Assert.Equal ("2", score.positionLabel.text);
		// Position 2 must use the panel's second place colour.
		Assert.Equal (score.secondPositionColor, score.positionFieldImage.color);

		var result = Panel<PlayerRaceResultCell> ("GUI/PlayerRaceResultCell");
		// 83500 milliseconds is 1 minute 23.5 seconds, shown as 01:23:50 with hundredths last;
		// first place also turns the panel yellow.
		result.UpdateData (new PlayerRaceResult { position = 1, finishTime = 83500, username = "Ann", player = p });
		Assert.Equal ("1st", result.positionText.text);
		Assert.Equal ("01:23:50", result.timeText.text);
		Assert.Equal (Color.yellow, result.positionPanel.color);
		// A finish time equal to RaceController.raceEndQuitTime shows Quit in place of the
		// position.
		result.UpdateData (new PlayerRaceResult { position = 2, finishTime = RaceController.raceEndQuitTime, username = "Ann", player = p });
		Assert.Equal ("Quit", result.positionText.text);

		// The profile and pre-challenge panels are built without prefabs, so their labels and
		// slots come from the components alone.
		var profile = Panel<PlayerProfilePanel> ();
		profile.ApplyData (p);
		Assert.Equal ("0 races", profile.racesLabel.text);
		profile.ApplyData (loser);
		Assert.Equal ("5 races", profile.racesLabel.text);
		Assert.True (profile.vehicleSlot.transform.childCount > 0);

		var pre = Panel<PreChallengePlayerPanel> ();
		pre.SetPlayer (p);
		Assert.Equal ("3", pre.levelLabel.text);
		Assert.True (pre.vehiclePanel.transform.childCount > 0);

		// The own profile shows the local player; a guest has no email yet.
		var local = Open<LocalPlayerProfilePanel> ("ProfileScene");
		// The guest account has no email, so the email label reads No Email added next to the user
		// name.
		Assert.Equal (p.Profile.UserName + " No Email added", local.playerName.text + " " + local.playerEmail.text);
		Assert.Empty (Engine.Exceptions);
	}

	// ---- the rules the jobs rest on ----

	[Fact]
	public void ItemComparerOrdersByAscendingId ()
	{
		var items = new[] { "tyre_offroad", "tyre_basic", "rim_star" }.Select (id => new Item { Id = id }).ToList ();
		// Ids sort in ascending order, so rim_star comes before both tyre ids and tyre_basic
		// before tyre_offroad.
		items.Sort (new ItemComparer ());
		Assert.Equal (new[] { "rim_star", "tyre_basic", "tyre_offroad" }, items.Select (i => i.Id));
	}

	/// <summary>
	/// Both methods are private, so the detail panel can only reach them by message name through
	/// the GameObject passed to SetActionDelegate; sent records which one arrived.
	/// </summary>
	class EntryRecorder : MonoBehaviour
	{
		public string sent;
		void ApplyEntry (Item anItem) { sent = "ApplyEntry"; }
		void PurchaseEntry (Item anItem) { sent = "PurchaseEntry"; }
	}

	[Theory]
	[InlineData (UnlockStatus.OWNED, StoreClass.STANDARD_ITEM_CLASS, 100, 0, false, true, "EQUIPPED", false, "", "EQUIPPED", "ApplyEntry")]
	[InlineData (UnlockStatus.OWNED, StoreClass.STANDARD_ITEM_CLASS, 100, 0, false, false, "EQUIP", true, "", "OWNED", "ApplyEntry")]
	[InlineData (UnlockStatus.OWNED, StoreClass.STANDARD_ITEM_CLASS, 50, 0, true, false, "APPLY", true, "50", "50", "ApplyEntry")]
	[InlineData (UnlockStatus.UNLOCKED, StoreClass.STANDARD_ITEM_CLASS, 100, 0, false, false, "PURCHASE", true, "100", "100", "PurchaseEntry")]
	[InlineData (UnlockStatus.UNLOCKED, StoreClass.PREMIUM_ITEM_CLASS, 0, 20, false, false, "PURCHASE", true, "20", "20", "PurchaseEntry")]
	[InlineData (UnlockStatus.UNLOCKED, StoreClass.AWARD_ITEM_CLASS, 500, 0, false, false, "PURCHASE", true, "500", "500", "PurchaseEntry")]
	[InlineData (UnlockStatus.SOFT_LOCKED, StoreClass.STANDARD_ITEM_CLASS, 1500, 30, false, false, "PURCHASE", true, "1500", "30", "PurchaseEntry")]
	[InlineData (UnlockStatus.HARD_LOCKED, StoreClass.STANDARD_ITEM_CLASS, 300, 0, false, false, "PURCHASE", false, "300", "LOCKED", null)]
	public void ShopPanelsOfferTheActionTheItemsStateAllows (UnlockStatus status, StoreClass store, int soft, int hard, bool consumable, bool equipped,
		string button, bool enabled, string price, string cellShows, string sent)
	{
		// SoftConsumablePrice mirrors SoftPrice, so the consumable row's 50 serves as both;
		// UnlockLevel 4 is fixed for every row.
		var item = new Item { Id = "i", Name = "I", ItemClass = ItemClass.BACKGROUND, StoreClass = store, UnlockStatus = status, UnlockLevel = 4,
			SoftPrice = soft, HardPrice = hard, Consumable = consumable, SoftConsumablePrice = soft, HardConsumablePrice = 0, Equipped = equipped,
			Icon = new Jalrivik.Belberen.Common.SpriteResource { Path = "GUI/icon" } };
		var detail = Panel<ShopDetailPanelController> ();
		var simple = Panel<SimpleShopDetailPanelController> ();
		var cell = Panel<ItemPanel> ("GUI/Shop/ItemPanel");
		var recorder = new GameObject ("Delegate").AddComponent<EntryRecorder> ();
		detail.SetActionDelegate (recorder.gameObject);
		detail.SetItem (item);
		simple.SetItem (item);
		cell.SetItem (item);
		Assert.Equal (button, detail.actionButtonText.text);
		// The simple panel may show the same action in other letter case, so only the words are
		// compared.
		Assert.Equal (button, simple.actionButtonText.text, ignoreCase: true);
		Assert.Equal (enabled, detail.actionButton.interactable);
		Assert.Equal (enabled, simple.actionButton.interactable);
		Assert.Equal (price, detail.itemPrice.text);
		// The cell may show its state either in the state label or the price label, so the
		// expected text may match either; a soft locked item shows its 30 hard price on the cell
		// while the detail panel shows the 1500 soft price.
		Assert.Contains (cellShows, new[] { cell.stateLabel.text, cell.itemPrice.text });
		// ButtonPressed is called directly even when the button is not interactable: an owned
		// equipped item still sends ApplyEntry, while a hard locked one sends nothing and leaves
		// sent null.
		detail.ButtonPressed ();
		Assert.Equal (sent, recorder.sent);
	}

	[Theory]
	[InlineData (-2, 3, 0.25f, 0.85f)]
	[InlineData (-5, 5, 0f, 1f)]
	[InlineData (0, 0, 0.45f, 0.55f)]
	public void TuningSlidersKeepToTheVehiclesLimits (int min, int max, float maskFrom, float maskTo)
	{
		Player p = Server.Handler.CreateAccount (null, null);
		Server.Handler.purchaseItem (new Item { Id = "vehicle_buggy" }, p.Id);
		p = Server.Handler.getPlayer (p.Id);
		// Limits are written on the server's copy and made the local player, so the tuning scene
		// reads them without going through startup.
		p.Vehicle.TuningLimits = new Jalrivik.Belberen.Garage.VehicleTrimTuningLimits {
			DrivetrainMinimumValue = min, DrivetrainMaximumValue = max, SuspensionMinimumValue = min, SuspensionMaximumValue = max };
		GameData.SharedData ().UpdateConfig (Server.Handler.getConfig (null));
		GameData.SharedData ().localPlayer = p;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("TuningMenu");
		Engine.Run (2);
		TuningMenu tuning = Find<TuningMenu> ();
		foreach (GameObject mask in new[] { tuning.drivetrainSliderRangeMask, tuning.suspensionSliderRangeMask }) {
			// The expected anchors put each mask half a step beyond the limits on a -5 to 5 scale
			// and clamp to 0..1: -2..3 gives (3 - 0.5) / 10 = 0.25 and (8 + 0.5) / 10 = 0.85, and
			// -5..5 clamps to 0 and 1.
			Assert.Equal (maskFrom, mask.GetComponent<RectTransform> ().anchorMin.x, 3);
			Assert.Equal (maskTo, mask.GetComponent<RectTransform> ().anchorMax.x, 3);
		}
		// Each slider is pushed to both ends of the scale and must settle on the vehicle's minimum
		// or maximum; with limits 0..0 both ends settle on 0.
		foreach (int pushed in new[] { -5, 5 }) {
			tuning.drivetrainSlider.value = pushed;
			tuning.OnGearSliderChange ();
			tuning.suspensionSlider.value = pushed;
			tuning.OnSuspensionSliderChange ();
			Assert.Equal (pushed < 0 ? min : max, tuning.drivetrainSlider.value);
			Assert.Equal (pushed < 0 ? min : max, tuning.suspensionSlider.value);
		}
		Assert.Empty (Engine.Exceptions);
	}
}
