/*
 * Sends the game's screen, tutorial, shop, friend, race and purchase activity to GameAnalytics.
 * Callers reach one lazily created shared instance through SharedEventHandler. The instance keeps
 * no state of its own, so each method builds an event ID and forwards it at once, and no call
 * order is needed. Most methods send a design event: a fixed name, optionally followed by
 * colon-separated parts from RaceTypeString, ItemClassString or caller-supplied IDs, sometimes
 * with a numeric value. Purchase successes and rewards also record currency sinks or sources as
 * resource events, Google Play purchases go out as business events, and purchase errors as error
 * events.
 */
using GameAnalyticsSDK;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Item;

public class EventHandler : IEventHandler {
    /// <summary>
    /// Holds the instance handed out by SharedEventHandler. It stays null until the first call and
    /// is then reused for the rest of the process. The constructor is public, so other instances
    /// can still be made; with no instance fields, they all behave the same.
    /// </summary>
    private static EventHandler sharedEventHandler;

    public EventHandler()
    {
    }

    /// <summary>
    /// Creates the instance on the first call and returns that same object on every later call. The
    /// check has no lock around it, so its result comes only from the null test on the static
    /// field.
    /// </summary>
    public static EventHandler SharedEventHandler()
    {
        if (sharedEventHandler == null)
        {
            sharedEventHandler = new EventHandler();
        }

        return sharedEventHandler;
    }

    public void StartupScreenShow()
    {
        GA_Design.NewEvent("StartupScreenShow");
    }

    public void ClickedNewUser()
    {
        GA_Design.NewEvent("ClickedNewUser");
    }

    public void ClickedExistingUser()
    {
        GA_Design.NewEvent("ClickedExistingUser");
    }

    public void ExistingUserLoginSucess()
    {
        GA_Design.NewEvent("ExistingUserLoginSucess");
    }

    public void ExistingUserLoginFailure()
    {
        GA_Design.NewEvent("ExistingUserLoginFailure");
    }

    public void NewUserSignupSucess()
    {
        GA_Design.NewEvent("NewUserSignupSucess");
    }

    public void NewUserSignupFailure()
    {
        GA_Design.NewEvent("NewUserSignupFailure");
    }

    /// <summary>
    /// The race type is appended as a colon-prefixed part. For example, a challenge race gives
    /// "UserPausedRace:ChallengeRaceType". An unmapped race type adds an empty string, which leaves
    /// the bare "UserPausedRace".
    /// </summary>
    public void UserPausedRace(RaceType raceType)
    {
        GA_Design.NewEvent("UserPausedRace" + RaceTypeString(raceType));
    }

    public void UserResumedRace(RaceType raceType)
    {
        GA_Design.NewEvent("UserResumedRace" + RaceTypeString(raceType));
    }

    public void UserQuitRace(RaceType raceType)
    {
        GA_Design.NewEvent("UserQuitRace" + RaceTypeString(raceType));
    }

    public void TutorialRaceStart()
    {
        GA_Design.NewEvent("TutorialRaceStart");
    }

    /// <summary>
    /// The race time goes out as the design event's numeric value rather than as part of the ID, so
    /// the ID stays fixed and the values can be aggregated.
    /// </summary>
    public void TutorialRaceShowMessageOne(float raceTime)
    {
        GA_Design.NewEvent("TutorialRaceShowMessageOne", raceTime);
    }

    public void TutorialRaceShowMessageTwo(float raceTime)
    {
        GA_Design.NewEvent("TutorialRaceShowMessageTwo", raceTime);
    }

    public void TutorialRaceFinish(float raceTime)
    {
        GA_Design.NewEvent("TutorialRaceFinish", raceTime);
    }

    public void TutorialShowRewardPanel()
    {
        GA_Design.NewEvent("TutorialShowRewardPanel");
    }

    public void TutorialShowCarSelectionPanel()
    {
        GA_Design.NewEvent("TutorialShowCarSelectionPanel");
    }

    /// <summary>
    /// The vehicle ID becomes the second part of the event ID, giving one event ID per vehicle. A
    /// null ID concatenates as empty, which yields "TutorialCarSelectionClicked:".
    /// </summary>
    public void TutorialCarSelectionClicked(string vehicleID)
    {
        GA_Design.NewEvent("TutorialCarSelectionClicked:" + vehicleID);
    }

    public void TutorialCarSelectionChosen(string vehicleID)
    {
        GA_Design.NewEvent("TutorialCarSelectionChosen:" + vehicleID);
    }

    public void TutorialShowNameSelectionPanel()
    {
        GA_Design.NewEvent("TutorialShowNameSelectionPanel");
    }

    /// <summary>
    /// The choice is glued on without a colon, so the ID stays a single part. The two possible IDs
    /// are "TutorialNameSelectionNameChosenUsedDefaultName" and
    /// "TutorialNameSelectionNameChosenChangedName".
    /// </summary>
    public void TutorialNameSelectionNameChosen(bool usedDefault)
    {
        GA_Design.NewEvent("TutorialNameSelectionNameChosen" + (usedDefault ? "UsedDefaultName" : "ChangedName"));
    }

    public void TutorialNameSelectionChangeNameSucess()
    {
        GA_Design.NewEvent("TutorialNameSelectionChangeNameSucess");
    }

    public void TutorialNameSelectionChangeNameFailure()
    {
        GA_Design.NewEvent("TutorialNameSelectionChangeNameFaulure");
    }

    public void TutorialShowPlayerCardPanel()
    {
        GA_Design.NewEvent("TutorialShowPlayerCardPanel");
    }

    public void TutorialEnd()
    {
        GA_Design.NewEvent("TutorialEnd");
    }

    /// <summary>
    /// A null scene name sends the bare "BackPress". Without this check, concatenating null would
    /// produce "BackPress:" with an empty trailing part.
    /// </summary>
    public void BackPress(string sceneName)
    {
        if (sceneName != null)
        {
            GA_Design.NewEvent("BackPress:" + sceneName);
        }
        else
        {
            GA_Design.NewEvent("BackPress");
        }
    }

    public void MainMenuShow()
    {
        GA_Design.NewEvent("MainMenuShow");
    }

    public void MainMenuGaragePress()
    {
        GA_Design.NewEvent("MainMenuGaragePress");
    }

    public void MainMenuWardrobePress()
    {
        GA_Design.NewEvent("MainMenuWardrobePress");
    }

    public void MainMenuProfilePress()
    {
        GA_Design.NewEvent("MainMenuProfilePress");
    }

    /// <summary>
    /// The pending friend-request count is sent as the event's value. The int converts implicitly
    /// to the float overload, so a count of 3 arrives as 3.0.
    /// </summary>
    public void MainMenuFriendsPress(int incomingFriendRequestsCount)
    {
        GA_Design.NewEvent("MainMenuFriendsPress", incomingFriendRequestsCount);
    }

    public void MainMenuSettingsPress()
    {
        GA_Design.NewEvent("MainMenuSettingsPress");
    }

    /// <summary>
    /// As with the friends press, the challenge count travels as the numeric value, and the ID is
    /// always the same.
    /// </summary>
    public void MainMenuStartRacePress(int incomingChallengeCount)
    {
        GA_Design.NewEvent("MainMenuStartRacePress", incomingChallengeCount);
    }

    public void MainMenuHardCurrencyPress()
    {
        GA_Design.NewEvent("MainMenuHardCurrencyPress");
    }

    public void MainMenuSoftCurrencyPress()
    {
        GA_Design.NewEvent("MainMenuSoftCurrencyPress");
    }

    public void GarageShow()
    {
        GA_Design.NewEvent("GarageShow");
    }

    public void GarageCarPress()
    {
        GA_Design.NewEvent("GarageCarPress");
    }

    public void GarageRimPress()
    {
        GA_Design.NewEvent("GarageRimPress");
    }

    public void GaragePaintPress()
    {
        GA_Design.NewEvent("GaragePaintPress");
    }

    public void GarageThemePress()
    {
        GA_Design.NewEvent("GarageThemePress");
    }

    public void GargeTyrePress()
    {
        GA_Design.NewEvent("GargeTyrePress");
    }

    public void GarageTuningPress()
    {
        GA_Design.NewEvent("GarageTuningPress");
    }

    public void GaragePracticePress()
    {
        GA_Design.NewEvent("GaragePracticePress");
    }

    public void GarageHardCurrencyPress()
    {
        GA_Design.NewEvent("GarageHardCurrencyPress");
    }

    public void GargeSoftCurrencyPress()
    {
        GA_Design.NewEvent("GargeSoftCurrencyPress");
    }

    public void ClickedInAppPurchaseStoreButton()
    {
        GA_Design.NewEvent("InAppPurcaseStoreButtonPressed");
    }

    public void InAppStoreShow()
    {
        GA_Design.NewEvent("InAppStoreShow");
    }

    /// <summary>
    /// The event ID word order differs from the method name. Analytics data for this press is found
    /// under "SelectedInAppProduct", followed by the item ID as a second part.
    /// </summary>
    public void InAppProductSelected(string itemID)
    {
        GA_Design.NewEvent("SelectedInAppProduct:" + itemID);
    }

    public void CurrencyConversionProductSelected(string itemID)
    {
        GA_Design.NewEvent("SelectedCurrencyConversionProduct:" + itemID);
    }

    /// <summary>
    /// The ID carries only the item class, from ItemClassString. Unmapped classes come through as
    /// "Unknown", so this call never drops a part.
    /// </summary>
    public void ShopShow(ItemClass itemClass)
    {
        GA_Design.NewEvent("ShopShow: " + ItemClassString(itemClass));
    }

    /// <summary>
    /// The ID has three parts: name, class and item. For example, ItemClass.RIM with ItemID "R1"
    /// yields "ShopItemPress:Rim:R1". The shop methods below follow the same pattern.
    /// </summary>
    public void ShopItemPress(ItemClass itemClass, string ItemID)
    {
        GA_Design.NewEvent("ShopItemPress:" + ItemClassString(itemClass) + ":" + ItemID);
    }

    public void ShopItemPurchase(ItemClass itemClass, string ItemID)
    {
        GA_Design.NewEvent("ShopItemPurchase:" + ItemClassString(itemClass) + ":" + ItemID);
    }

    /// <summary>
    /// First sends the design event, then at most one resource sink. For example, softPrice 500
    /// with hardPrice 0 records a Gold sink of 500, with the class string as item type and ItemID
    /// as item ID.
    /// </summary>
    public void ShopItemPurchaseSucess(ItemClass itemClass, string ItemID, int softPrice, int hardPrice)
    {
        GA_Design.NewEvent("ShopItemPurchaseSucess:" + ItemClassString(itemClass) + ":" + ItemID);

        // Hard currency is tested first. If both prices are positive, only the Diamonds sink is
        // recorded. If neither is positive, for example a free item, no resource event is sent at
        // all.
        if (hardPrice > 0)
        {
            GA_Resource.NewEvent(GA_Resource.GAResourceFlowType.GAResourceFlowTypeSink, "Diamonds", hardPrice, ItemClassString(itemClass), ItemID);
        }
        else if (softPrice > 0)
        {
            GA_Resource.NewEvent(GA_Resource.GAResourceFlowType.GAResourceFlowTypeSink, "Gold", softPrice, ItemClassString(itemClass), ItemID);
        }
    }

    public void ShopItemPurchaseFailure(ItemClass itemClass, string ItemID)
    {
        GA_Design.NewEvent("ShopItemPurchaseFailure:" + ItemClassString(itemClass) + ":" + ItemID);
    }

    public void ShopItemPurchaseEarlyUnlock(ItemClass itemClass, string ItemID)
    {
        GA_Design.NewEvent("ShopItemPurchaseEarlyUnlock:" + ItemClassString(itemClass) + ":" + ItemID);
    }

    public void ShopItemPurchaseEarlyUnlockSucess(ItemClass itemClass, string ItemID)
    {
        GA_Design.NewEvent("ShopItemPurchaseEarlyUnlockSucess:" + ItemClassString(itemClass) + ":" + ItemID);
    }

    public void ShopItemPurchaseEarlyUnlockFailure(ItemClass itemClass, string ItemID)
    {
        GA_Design.NewEvent("ShopItemPurchaseEarlyUnlockFailure:" + ItemClassString(itemClass) + ":" + ItemID);
    }

    public void ShopItemEquip(ItemClass itemClass, string ItemID)
    {
        GA_Design.NewEvent("ShopItemEquip:" + ItemClassString(itemClass) + ":" + ItemID);
    }

    public void ShopItemApplyConsumable(ItemClass itemClass, string ItemID)
    {
        GA_Design.NewEvent("ShopItemApplyConsumable:" + ItemClassString(itemClass) + ":" + ItemID);
    }

    /// <summary>
    /// Same flow as ShopItemPurchaseSucess, but the amounts arrive as floats and are compared
    /// against 0f. Diamonds take precedence over Gold, and at most one sink is sent.
    /// </summary>
    public void ShopItemApplyConsumableSucess(ItemClass itemClass, string ItemID, float softCurrency, float hardCurrency)
    {
        GA_Design.NewEvent("ShopItemApplyConsumableSucess:" + ItemClassString(itemClass) + ":" + ItemID);

        if (hardCurrency > 0f)
        {
            GA_Resource.NewEvent(GA_Resource.GAResourceFlowType.GAResourceFlowTypeSink, "Diamonds", hardCurrency, ItemClassString(itemClass), ItemID);
        }
        else if (softCurrency > 0f) 
        {
            GA_Resource.NewEvent(GA_Resource.GAResourceFlowType.GAResourceFlowTypeSink, "Gold", softCurrency, ItemClassString(itemClass), ItemID);
        }
    }

    public void ShopItemApplyConsumableFailure(ItemClass itemClass, string ItemID)
    {
        GA_Design.NewEvent("ShopItemApplyConsumableFailure:" + ItemClassString(itemClass) + ":" + ItemID);
    }

    public void ShopHardCurrencyPress(ItemClass itemClass)
    {
        GA_Design.NewEvent("ShopHardCurrencyPress:" + ItemClassString(itemClass));
    }

    public void ShopSoftCurrencyPress(ItemClass itemClass)
    {
        GA_Design.NewEvent("ShopSoftCurrencyPress:" + ItemClassString(itemClass));
    }

    public void PracticeRaceStart()
    {
        GA_Design.NewEvent("PracticeRaceStart");
    }

    /// <summary>
    /// Puts the practice result into exactly one of four labels and appends it to "PracticeRaceEnd"
    /// without a colon. For example, a tie gives "PracticeRaceEndTieWithLastPractice".
    /// </summary>
    public void PracticeRaceEnd(PracticeData result)
    {
        string resultEvent;

        // The tests run in order, and the first true one wins. A best time is reported as
        // PersonalBest even if it also beats the previous run. A tie is decided by comparing the
        // Length of the current and previous replays, and anything left over counts as worse.
        if (result.CurrentTimeIsBestTime())
        {
            resultEvent = "PersonalBest";
        }
        else if (result.CurrentTimeIsBetterThanPreviousTime())
        {
            resultEvent = "BetterThanLastPractice";
        }
        else if (result.currentReplay.Length == result.previuosReplay.Length)
        {
            resultEvent = "TieWithLastPractice";
        }
        else
        {
            resultEvent = "WorseThanLastPractice";
        }

        if (resultEvent != null)
        {
            GA_Design.NewEvent("PracticeRaceEnd" + resultEvent);
        }
        else 
        {
            GA_Design.NewEvent("PracticeRaceEnd");
        }
    }

    public void TyreSelectionShow()
    {
        GA_Design.NewEvent("TyreSelectionShow");
    }

    /// <summary>
    /// A null tyre ID sends the bare name instead of an ID with an empty trailing part. The tuning
    /// methods below apply the same guard to vehicleID.
    /// </summary>
    public void TyreSelectionPress(string tyreID)
    {
        if (tyreID != null)
        {
            GA_Design.NewEvent("TyreSelectionPress:" + tyreID);
        }
        else 
        {
            GA_Design.NewEvent("TyreSelectionPress");
        }
    }

    public void TuningShow(string vehicleID)
    {
        // This method has no null guard. A null vehicleID concatenates as empty and produces
        // "TuningShow:".
        GA_Design.NewEvent("TuningShow:" + vehicleID);
    }

    /// <summary>
    /// The new engine setting is sent as the numeric value, so the ID holds only the vehicle. Every
    /// change of the same vehicle shares one event ID.
    /// </summary>
    public void TuningEngineChange(string vehicleID, int value)
    {
        if (vehicleID != null)
        {
            GA_Design.NewEvent("TuningEngineChange:" + vehicleID, value);
        }
        else 
        {
            GA_Design.NewEvent("TuningEngineChange", value);
        }
    }

    public void TuningSuspensionChange(string vehicleID, int value)
    {
        if (vehicleID != null)
        {
            GA_Design.NewEvent("TuningSuspensionChange:" + vehicleID, value);
        }
        else 
        {
            GA_Design.NewEvent("TuningSuspensionChange", value);
        }
    }

    public void TuningCancelPress(string vehicleID)
    {
        if (vehicleID != null)
        {
            GA_Design.NewEvent("TuningCancelPress:" + vehicleID);
        }
        else 
        {
            GA_Design.NewEvent("TuningCancelPress");
        }
    }

    public void TuningSavePress(string vehicleID)
    {
        if (vehicleID != null)
        {
            GA_Design.NewEvent("TuningSavePress:" + vehicleID);
        }
        else 
        {
            GA_Design.NewEvent("TuningSavePress");
        }
    }

    public void WardrobeShow()
    {
        GA_Design.NewEvent("WardrobeShow");
    }

    public void WardrobeHeadgearPress()
    {
        GA_Design.NewEvent("WardrobeHeadgearPress");
    }

    public void WardrobeBelberenCustomizationPress()
    {
        GA_Design.NewEvent("WardrobeBelberenCustomizationPress");
    }

    public void BelberenCustomizationShow()
    {
        GA_Design.NewEvent("BelberenCustomizationShow");
    }

    /// <summary>
    /// The section is identified by its item class alone. For example, ItemClass.HERO_EYE yields
    /// "BelberenCustomizationSectionChange:Eye".
    /// </summary>
    public void BelberenCustomizationSectionChange(ItemClass itemClass)
    {
        GA_Design.NewEvent("BelberenCustomizationSectionChange:" + ItemClassString(itemClass));
    }

    /// <summary>
    /// The customization press and equip events all use the name:class:item layout of the shop
    /// events. This keeps them parallel with the shop IDs for the same item.
    /// </summary>
    public void BelberenCustomizationEyesPress(ItemClass itemClass, string itemID)
    {
        GA_Design.NewEvent("BelberenCustomizationEyesPress:" + ItemClassString(itemClass) + ":" + itemID);
    }

    public void BelberenCustomizationEyesEquip(ItemClass itemClass, string itemID)
    {
        GA_Design.NewEvent("BelberenCustomizationEyesEquip:" + ItemClassString(itemClass) + ":" + itemID);
    }

    public void BelberenCustomizationMouthPress(ItemClass itemClass, string itemID)
    {
        GA_Design.NewEvent("BelberenCustomizationMouthPress:" + ItemClassString(itemClass) + ":" + itemID);
    }

    public void BelberenCustomizationMouthEquip(ItemClass itemClass, string itemID)
    {
        GA_Design.NewEvent("BelberenCustomizationMouthEquip:" + ItemClassString(itemClass) + ":" + itemID);
    }

    public void BelberenCustomizationTintPress(ItemClass itemClass, string itemID)
    {
        GA_Design.NewEvent("BelberenCustomizationTintPress:" + ItemClassString(itemClass) + ":" + itemID);
    }

    public void BelberenCustomizationTintEquip(ItemClass itemClass, string itemID)
    {
        GA_Design.NewEvent("BelberenCustomizationTintEquip:" + ItemClassString(itemClass) + ":" + itemID);
    }

    public void BelberenCustomizationHardCurrencyPress()
    {
        GA_Design.NewEvent("BelberenCustomizationHardCurrencyPress");
    }

    public void BelberenCustomizationSoftCurrencyPress()
    {
        GA_Design.NewEvent("BelberenCustomizationSoftCurrencyPress");
    }

    public void RaceMenuShow()
    {
        GA_Design.NewEvent("RaceMenuShow");
    }

    public void RaceMenuGaragePress()
    {
        GA_Design.NewEvent("RaceMenuGaragePress");
    }

    public void RaceMenuWardrobePress()
    {
        GA_Design.NewEvent("RaceMenuWardrobePress");
    }

    public void RaceMenuChallengeFriendPress()
    {
        GA_Design.NewEvent("RaceMenuChallengeFriendPress");
    }

    /// <summary>
    /// The number of waiting challenges is sent as the value, and the ID stays constant.
    /// </summary>
    public void RaceMenuIncomingChallengePress(int incomingChallengeCount)
    {
        GA_Design.NewEvent("RaceMenuIncomingChallengePress", incomingChallengeCount);
    }

    public void RaceMenuRaceNowPress()
    {
        GA_Design.NewEvent("RaceMenuRaceNowPress");
    }

    public void RaceMenuHardCurrencyPress()
    {
        GA_Design.NewEvent("RaceMenuHardCurrencyPress");
    }

    public void RaceMenuSoftCurrencyPress()
    {
        GA_Design.NewEvent("RaceMenuSoftCurrencyPress");
    }

    /// <summary>
    /// The friend count is the value. A player with no friends still sends the event, with a value
    /// of 0.
    /// </summary>
    public void ChallengeFriendShow(int friendsCount)
    {
        GA_Design.NewEvent("ChallengeFriendShow", friendsCount);
    }

    public void ChallengeFriendGaragePress()
    {
        GA_Design.NewEvent("ChallengeFriendGaragePress");
    }
    
    public void ChallengeFriendWardrobePress()
    {
        GA_Design.NewEvent("ChallengeFriendWardrobePress");
    }
    
    /// <summary>
    /// The caller's consecutive-select counter becomes the value. The friends and
    /// incoming-challenges selection events below use the same convention.
    /// </summary>
    public void ChallengeFriendSelectFriend(int consecutiveSelects)
    {
        GA_Design.NewEvent("ChallengeFriendSelectFriend", consecutiveSelects);
    }
    
    public void ChallengeFriendChallengeFriend(int consecutiveSelects)
    {
        GA_Design.NewEvent("ChallengeFriendChallengeFriend", consecutiveSelects);
    }

    public void IncomingChallengesShow(int incomingChallengeCount)
    {
        GA_Design.NewEvent("IncomingChallengesShow", incomingChallengeCount);
    }

    public void IncomingChallengesGaragePress()
    {
        GA_Design.NewEvent("IncomingChallengesGaragePress");
    }

    public void IncomingChallengesWardrobePress()
    {
        GA_Design.NewEvent("IncomingChallengesWardrobePress");
    }

    public void IncomingChallengesSelectChallenge(int consecutiveSelects)
    {
        GA_Design.NewEvent("IncomingChallengesSelectChallenge", consecutiveSelects);
    }

    public void IncomingChallengesAcceptChallenge(int consecutiveSelects)
    {
        GA_Design.NewEvent("IncomingChallengesAcceptChallenge", consecutiveSelects);
    }

    public void FriendsShow(int friendsCount)
    {
        GA_Design.NewEvent("FriendsShow", friendsCount);
    }

    public void ChallengeSearchFriendPress(int friendsCount)
    {
        GA_Design.NewEvent("ChallengeSearchFriendPress", friendsCount);
    }
    
    public void FriendsOpenSearchPress(int friendsCount)
    {
        GA_Design.NewEvent("FriendsOpenSearchPress", friendsCount);
    }

    /// <summary>
    /// The raw search text becomes part of the event ID, so each distinct query creates its own ID.
    /// A colon inside the query adds an extra part.
    /// </summary>
    public void FriendsSeachPress(string query)
    {
        GA_Design.NewEvent("FriendsSeachPress:" + query);
    }

    public void FriendsSearchResult(int resultCount)
    {
        GA_Design.NewEvent("FriendsSearchResult", resultCount);
    }

    public void FriendsSearchResultPress(int consecutiveSelects)
    {
        GA_Design.NewEvent("FriendsSearchResultPress", consecutiveSelects);
    }

    public void FriedsSearchResultAdd(int consecutiveSelects)
    {
        GA_Design.NewEvent("FriedsSearchResultAdd", consecutiveSelects);
    }

    public void FriendPress(int consecutiveSelects)
    {
        GA_Design.NewEvent("FriendPress", consecutiveSelects);
    }

    public void FriendChallenge(int consecutiveSelects)
    {
        GA_Design.NewEvent("FriendChallenge", consecutiveSelects);
    }

    public void FriendAccept(int consecutiveSelects)
    {
        GA_Design.NewEvent("FriendAccept", consecutiveSelects);
    }

    public void FriendDeny(int consecutiveSelects)
    {
        GA_Design.NewEvent("FriendDeny", consecutiveSelects);
    }

    public void FriendRemove(int consecutiveSelects)
    {
        GA_Design.NewEvent("FriendRemove", consecutiveSelects);
    }

    public void ProfileScorePress()
    {
        GA_Design.NewEvent("ProfileScorePress");
    }

    public void ProfileScoreShow()
    {
        GA_Design.NewEvent("ProfileScoreShow");
    }

    public void ProfileScoreGlobalShow()
    {
        GA_Design.NewEvent("ProfileScoreGlobalShow");
    }

    public void ProfileScoreFriendsShow()
    {
        GA_Design.NewEvent("ProfileScoreFriendsShow");
    }

    public void ProfileChallengeHistoryPress()
    {
        GA_Design.NewEvent("ProfileChallengeHistoryPress");
    }

    public void ProfileChallengeHistoryShow()
    {
        GA_Design.NewEvent("ProfileChallengeHistoryShow");
    }

    public void ProfileChallengeHistoryPlayReplay()
    {
        GA_Design.NewEvent("ProfileChallengeHistoryPlayReplay");
    }

    public void ProfileAccountPress()
    {
        GA_Design.NewEvent("ProfileAccountPress");
    }

    public void ProfileAccountShow()
    {
        GA_Design.NewEvent("ProfileAccountShow");
    }

    public void ProfileAccountChangePasswordPress()
    {
        GA_Design.NewEvent("ProfileAccountChangePasswordPress");
    }

    public void ProfileAccountChangeEmailPress()
    {
        GA_Design.NewEvent("ProfileAccountChangeEmailPress");
    }

    public void ProfileAccountChangeUsernamePress()
    {
        GA_Design.NewEvent("ProfileAccountChangeUsernamePress");
    }

    public void ProfileAccountLogout()
    {
        GA_Design.NewEvent("ProfileAccountLogout");
    }

    public void ProfileAccountLogoutWarningShow()
    {
        GA_Design.NewEvent("ProfileAccountLogoutWarningShow");
    }

    public void ProfileAccountLogoutWarningAccept()
    {
        GA_Design.NewEvent("ProfileAccountLogoutWarningAccept");
    }

    public void ProfileAccountLogoutWarningCancel()
    {
        GA_Design.NewEvent("ProfileAccountLogoutWarningCancel");
    }

    public void SettingsShow()
    {
        GA_Design.NewEvent("SettingsShow");
    }

    /// <summary>
    /// The toggle state becomes the second part, giving "SettingsTogglePushNotifications:On" or
    /// "SettingsTogglePushNotifications:Off".
    /// </summary>
    public void SettingsTogglePushNotifications(bool stateOn)
    {
        GA_Design.NewEvent("SettingsTogglePushNotifications:" + (stateOn ? "On" : "Off"));
    }

    /// <summary>
    /// The volume is passed through unchanged as the event value. Any scaling is whatever the
    /// caller uses.
    /// </summary>
    public void SettingsChangedVolume(float volume)
    {
        GA_Design.NewEvent("SettingsChangedVolume", volume);
    }

    /// <summary>
    /// Sends the new level as a value, then sets custom dimension 01 to text such as "Level 5" for
    /// level 5.
    /// </summary>
    public void PlayerLevelUp(int level)
    {
        GA_Design.NewEvent("PlayerLevelUp", level);

        GameAnalytics.SetCustomDimension01("Level " + level);
    }

    /// <summary>
    /// The two currencies are independent sources. Unlike the shop sinks, both are recorded when
    /// both are positive. A levelString of "7" produces the item ID "Level 7" under the item type
    /// "LevelUp".
    /// </summary>
    public void PlayerLevelUpAward(string levelString, float softCurrency, float hardCurrency)
    {
        if (softCurrency > 0f)
        {
            GA_Resource.NewEvent(GA_Resource.GAResourceFlowType.GAResourceFlowTypeSource, "Gold", softCurrency, "LevelUp", "Level " + levelString);     
        }

        if (hardCurrency > 0f)
        {
            GA_Resource.NewEvent(GA_Resource.GAResourceFlowType.GAResourceFlowTypeSource, "Diamonds", hardCurrency, "LevelUp", "Level " + levelString);       
        }
    }

    public void PlayerTierChange(int scoreTier)
    {
        GA_Design.NewEvent("PlayerTierChange", scoreTier);
    }

    /// <summary>
    /// Start and finish use the same race suffix. Finish also carries the race time as its value,
    /// for example 62.5 for a lap of 62.5 seconds.
    /// </summary>
    public void RaceStart(RaceType raceType)
    {
        GA_Design.NewEvent("RaceStart" + RaceTypeString(raceType));
    }

    public void RaceFinish(RaceType raceType, float raceTime)
    {
        GA_Design.NewEvent("RaceFinish" + RaceTypeString(raceType), raceTime);
    }

    public void RaceCompleteAward(RaceType raceType, float softCurrency, float hardCurrency)
    {
        // Each positive amount becomes its own source event. The item ID is the race type's name
        // without its leading colon (an item ID may not hold one), e.g. "ChallengeRaceType".
        if (softCurrency > 0f)
        {
            GA_Resource.NewEvent(GA_Resource.GAResourceFlowType.GAResourceFlowTypeSource, "Gold", softCurrency, "RaceComplete", RaceTypeString(raceType).TrimStart(':'));     
        }

        if (hardCurrency > 0f)
        {
            GA_Resource.NewEvent(GA_Resource.GAResourceFlowType.GAResourceFlowTypeSource, "Diamonds", hardCurrency, "RaceComplete", RaceTypeString(raceType).TrimStart(':'));       
        }
    }

    /// <summary>
    /// Level and checkpoint form the second and third parts. The running respawn count is the
    /// value, for example "RaceCarRespawn:&lt;level&gt;:&lt;checkpoint&gt;" with value 2.
    /// </summary>
    public void RaceCarRespawn(string level, string checkpointID, int respawnCount) 
    {
        GA_Design.NewEvent("RaceCarRespawn:" + level + ":" + checkpointID, respawnCount);
    }

    /// <summary>
    /// Forwards a completed Google Play purchase as a business event. The signature is optional and
    /// is passed on as null when omitted.
    /// </summary>
    public void FinalizedGooglePlayPurchase(
        string currency,
        decimal amount,
        string itemType,
        string itemID, 
        string cartType, 
        string reciept, 
        string signature = null
        )
    {
        // The decimal-to-int cast truncates toward zero. For example, 4.99 becomes 499 cents,
        // while 1.999 becomes 199.
        GA_Business.NewEventGooglePlay(
            currency,
            (int)(amount * 100),    // Expects int and cents
            itemType,
            itemID,
            cartType,
            reciept,
            signature);
    }

    /// <summary>
    /// The product ID, error text and transaction ID are joined with colons into one error message.
    /// A null piece concatenates as empty, leaving two colons side by side.
    /// </summary>
    public void GooglePlayPurchaseError(string productID, string error, string transactionID)
    {
        GA_Error.NewEvent(GA_Error.GAErrorSeverity.GAErrorSeverityError, "PurcahseError:" + productID + ":" + error + ":" + transactionID);
    }

    private string RaceTypeString(RaceType raceType)
    {
        // Every result starts with a colon so callers can append it straight to a bare name,
        // turning "UserPausedRace" into "UserPausedRace:ChallengeRaceType".
        switch (raceType)
        {
            case RaceType.CHALLENGE_RACE_TYPE:
                return ":ChallengeRaceType";
            case RaceType.MATCHED_RACE_TYPE:
                return ":MatchedRaceType";
            case RaceType.PRACTICE_RACE_TYPE:
                return ":PracticeRaceType";
            case RaceType.TUTORIAL_RACE_TYPE:
                return ":TutorialRaceType";
            case RaceType.UNKNOWN_RACE_TYPE:
                return ":UnknownRaceType";
            // An unmapped value adds nothing, so callers send the bare name, such as "RaceStart".
            // In RaceCompleteAward, the item ID then becomes an empty string.
            default:
                // No explicit string specified
                return string.Empty;
        }
    }

    /// <summary>
    /// Maps an item class to the word used as the class part of shop and customization event IDs
    /// and as the item type of resource events.
    /// </summary>
    private string ItemClassString(ItemClass itemClass)
    {
        switch (itemClass) 
        {
            case ItemClass.HEADGEAR:
                return "Headgear";
            case ItemClass.HERO_EYE:
                return "Eye";
            case ItemClass.HERO_MOUTH:
                return "Mouth";
            case ItemClass.HERO_TINT:
                return "HeroTint";
            case ItemClass.PAINT:
                return "Paint";
            case ItemClass.RIM:
                return "Rim";
            case ItemClass.TYRE:
                return "Tyre";
            case ItemClass.VEHICLE:
                return "Vehicle";
            case ItemClass.VEHICLE_THEME:
                return "Theme";
            // Unlike RaceTypeString, an unmapped class still returns a word. Event IDs therefore
            // keep their class part, as in "ShopItemEquip:Unknown:<item>".
            default:
                return "Unknown";
        }
    }
}
