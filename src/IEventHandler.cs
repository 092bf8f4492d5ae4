using Jalrivik;
#if UNITY_ANDROID
using Stores;
#endif

public interface IEventHandler {
	//Events - Start up screen
	void StartupScreenShow();
	void ClickedNewUser();
	void ClickedExistingUser();
	void ExistingUserLoginSucess();
	void ExistingUserLoginFailure();
	void NewUserSignupSucess();
	void NewUserSignupFailure();		

	//Events - Race
	void UserPausedRace(Jalrivik.Belberen.Gameplay.RaceType raceType);
	void UserResumedRace(Jalrivik.Belberen.Gameplay.RaceType raceType);
	void UserQuitRace(Jalrivik.Belberen.Gameplay.RaceType raceType);
		
	//Events - Tutorial
	void TutorialRaceStart();
	void TutorialRaceShowMessageOne(float raceTime);
	void TutorialRaceShowMessageTwo(float raceTime);
	void TutorialRaceFinish(float raceTime);
	void TutorialShowRewardPanel();
	void TutorialShowCarSelectionPanel();
	void TutorialCarSelectionClicked(string vehicleID);
	void TutorialCarSelectionChosen(string vehicleID);
	void TutorialShowNameSelectionPanel();
	void TutorialNameSelectionNameChosen(bool usedDefault);
	void TutorialNameSelectionChangeNameSucess();
	void TutorialNameSelectionChangeNameFailure();
	void TutorialShowPlayerCardPanel();
	void TutorialEnd();


	//Events - Back Navigation
	void BackPress(string sceneName);
	

	//Events - Main Menu
	void MainMenuShow();
	void MainMenuGaragePress();
	void MainMenuWardrobePress();
	void MainMenuProfilePress();
	void MainMenuFriendsPress(int incomingFriendRequestsCount);
	void MainMenuSettingsPress();
	void MainMenuStartRacePress(int incomingChallengeCount);
	void MainMenuHardCurrencyPress();
	void MainMenuSoftCurrencyPress();

	//Events - Garage
	void GarageShow();
	void GarageCarPress();
	void GarageRimPress();
	void GaragePaintPress();
	void GarageThemePress();
	void GargeTyrePress();
	void GarageTuningPress();
	void GaragePracticePress();
	void GarageHardCurrencyPress();
	void GargeSoftCurrencyPress();

	void ClickedInAppPurchaseStoreButton();
    void InAppStoreShow();
	void InAppProductSelected(string itemID);
	void CurrencyConversionProductSelected(string itemID);
	void FinalizedGooglePlayPurchase(string currency, decimal amount, string itemType, string itemID, string cartType, string reciept, string signature = null);
	void GooglePlayPurchaseError(string productID, string error, string transactionID);

	//Events - Item Shop
	void ShopShow(Jalrivik.Belberen.Item.ItemClass contentType);
	void ShopItemPress(Jalrivik.Belberen.Item.ItemClass contentType, string ItemID);
	void ShopItemPurchase(Jalrivik.Belberen.Item.ItemClass contentType, string ItemID);
	void ShopItemPurchaseSucess(Jalrivik.Belberen.Item.ItemClass contentType, string ItemID, int softPrice, int hardPrice);
	void ShopItemPurchaseFailure(Jalrivik.Belberen.Item.ItemClass contentType, string ItemID);
	void ShopItemPurchaseEarlyUnlock(Jalrivik.Belberen.Item.ItemClass contentType, string ItemID);
	void ShopItemPurchaseEarlyUnlockSucess(Jalrivik.Belberen.Item.ItemClass contentType, string ItemID);
	void ShopItemPurchaseEarlyUnlockFailure(Jalrivik.Belberen.Item.ItemClass contentType, string ItemID);
	void ShopItemEquip(Jalrivik.Belberen.Item.ItemClass contentType, string ItemID);
	void ShopItemApplyConsumable(Jalrivik.Belberen.Item.ItemClass contentType, string ItemID);
	void ShopItemApplyConsumableSucess(Jalrivik.Belberen.Item.ItemClass contentType, string ItemID, float softCurrency, float hardCurrency);
	void ShopItemApplyConsumableFailure(Jalrivik.Belberen.Item.ItemClass contentType, string ItemID);
	void ShopHardCurrencyPress(Jalrivik.Belberen.Item.ItemClass contentType);
	void ShopSoftCurrencyPress(Jalrivik.Belberen.Item.ItemClass contentType);
	

	//Events - Practice Mode
	void PracticeRaceStart();
	void PracticeRaceEnd(PracticeData result);

	//Events - Tyre Selection
	void TyreSelectionShow();
	void TyreSelectionPress(string tyreID);

	//Events - Tuning
	void TuningShow(string vehicleID);
	void TuningEngineChange(string vehicleID, int value);
	void TuningSuspensionChange(string vehicleID, int value);
	void TuningCancelPress(string vehicleID);
	void TuningSavePress(string vehicleID);

	//Events - Wardrobe
	void WardrobeShow();
	void WardrobeHeadgearPress();
	void WardrobeBelberenCustomizationPress();

	//Events - Wardrobe - Belberen Customization
	void BelberenCustomizationShow();
	void BelberenCustomizationSectionChange(Jalrivik.Belberen.Item.ItemClass contentType);
	void BelberenCustomizationEyesPress(Jalrivik.Belberen.Item.ItemClass contentType, string itemID);
	void BelberenCustomizationEyesEquip(Jalrivik.Belberen.Item.ItemClass contentType, string itemID);
	void BelberenCustomizationMouthPress(Jalrivik.Belberen.Item.ItemClass contentType, string itemID);
	void BelberenCustomizationMouthEquip(Jalrivik.Belberen.Item.ItemClass contentType, string itemID);
	void BelberenCustomizationTintPress(Jalrivik.Belberen.Item.ItemClass contentType, string itemID);
	void BelberenCustomizationTintEquip(Jalrivik.Belberen.Item.ItemClass contentType, string itemID);
	void BelberenCustomizationHardCurrencyPress();
	void BelberenCustomizationSoftCurrencyPress();

	//Events - Race Menu
	void RaceMenuShow();
	void RaceMenuGaragePress();
	void RaceMenuWardrobePress();
	void RaceMenuChallengeFriendPress();
	void RaceMenuIncomingChallengePress(int incomingChallengeCount);
	void RaceMenuRaceNowPress();
	void RaceMenuHardCurrencyPress();
	void RaceMenuSoftCurrencyPress();

	//Events - Challenge Friends
	void ChallengeSearchFriendPress(int friendsCount);
	void ChallengeFriendShow(int friendsCount);
	void ChallengeFriendGaragePress();
	void ChallengeFriendWardrobePress();
	void ChallengeFriendSelectFriend(int consecutiveSelects);
	void ChallengeFriendChallengeFriend(int consecutiveSelects);

	//Events - Incoming Challenge
	void IncomingChallengesShow(int incomingChallengeCount);
	void IncomingChallengesGaragePress();
	void IncomingChallengesWardrobePress();
	void IncomingChallengesSelectChallenge(int consecutiveSelects);
	void IncomingChallengesAcceptChallenge(int consecutiveSelects);

	//Events - Friends
	void FriendsShow(int friendsCount);
	void FriendsOpenSearchPress(int friendsCount);
	void FriendsSeachPress(string query);
	void FriendsSearchResult(int resultCount);
	void FriendsSearchResultPress(int consecutiveSelects);
	void FriedsSearchResultAdd(int consecutiveSelects);
	void FriendPress(int consecutiveSelects);
	void FriendChallenge(int consecutiveSelects);
	void FriendAccept(int consecutiveSelects);
	void FriendDeny(int consecutiveSelects);
	void FriendRemove(int consecutiveSelects);

	//Events - Profile
	void ProfileScorePress();

	//Events - Profile - Score
	void ProfileScoreShow();
	void ProfileScoreGlobalShow();
	void ProfileScoreFriendsShow();

	//Events - Profile - Challenge History
	void ProfileChallengeHistoryPress();

	//Events - Profile - Challenge History
	void ProfileChallengeHistoryShow();
	void ProfileChallengeHistoryPlayReplay();

	//Events - Profile - Account
	void ProfileAccountPress();
	void ProfileAccountShow();
	void ProfileAccountChangePasswordPress();
	void ProfileAccountChangeEmailPress();
	void ProfileAccountChangeUsernamePress();
	void ProfileAccountLogout();
	void ProfileAccountLogoutWarningShow();
	void ProfileAccountLogoutWarningAccept();
	void ProfileAccountLogoutWarningCancel();

	//Events - Setting
	void SettingsShow();
	void SettingsTogglePushNotifications(bool stateOn);
	void SettingsChangedVolume(float volume);

	//Events - Player Level
    void PlayerLevelUp(int level);
    void PlayerLevelUpAward(string levelString, float softCurrency, float hardCurrency);
    void PlayerTierChange(int scoreTier);

	//Events - Race
	void RaceStart(Jalrivik.Belberen.Gameplay.RaceType raceType);
	void RaceFinish(Jalrivik.Belberen.Gameplay.RaceType raceType, float raceTime);
	void RaceCompleteAward(Jalrivik.Belberen.Gameplay.RaceType raceType, float softCurrency, float hardCurrency);
	void RaceCarRespawn(string level, string checkpointID, int respawnCount);
}

public struct TestRunData {
	public float seconds;
	public float maxSpeed;
}
