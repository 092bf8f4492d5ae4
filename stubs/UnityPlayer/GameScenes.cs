// Stands in for the game's Unity scenes and prefabs (.unity/.prefab files): what each scene and Resources prefab holds.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Item;

/// <summary>
/// Builds each scene and Resources prefab the game loads as a function that creates GameObjects,
/// registered by name through Engine.AddScene and Engine.AddPrefab in Register, which also calls
/// Prefabs. Small helpers create objects with components and hide some with SetActive(false), and
/// each scene builder then assigns the objects it made to its controllers' fields. Full screens get
/// an empty object named EventSystem, a camera tagged MainCamera and a canvas, while overlay scenes
/// create only a canvas root. Each name in Tracks gives a race scene, with two tutorial hot spots
/// when the name contains "Tutorial", and a scenery scene named by replacing "Track" with
/// "BraggingScene".
/// </summary>
public static class GameScenes
{
    /// <summary>Track scenes (Track.ScenePath values) the game can race on; each has a "...BraggingScene" twin.</summary>
    static readonly string[] Tracks = { "LofotenTutorialTrack", "JunkyardTrack" };

    public static void Register()
    {
        Engine.AddScene("MainScene", MainScene);
        Engine.AddScene("LoginScene", LoginScene);
        Engine.AddScene("MenuScene", MenuScene);
        Engine.AddScene("RegisterUserScene", RegisterUserScene);
        Engine.AddScene("ChangeUsernameScene", () => AccountPanel<ChangeUsernamePanel>("ChangeUsernameUI"));
        Engine.AddScene("ChangeEmailScene", () => AccountPanel<ChangeEmailPanel>("ChangeEmailUI"));
        Engine.AddScene("ChangePasswordScene", () => AccountPanel<ChangePasswordPanel>("ChangePasswordUI"));
        Engine.AddScene("NewPlayerWizard", NewPlayerWizard);
        Engine.AddScene("GarageScene", GarageScene);
        Engine.AddScene("WardrobeScene", WardrobeScene);
        Engine.AddScene("ShopScene", ShopScene);
        Engine.AddScene("BelberenCustomizationScreen", BelberenCustomizationScreen);
        Engine.AddScene("TyreSelectionMenu", TyreSelectionMenu);
        Engine.AddScene("TuningMenu", TuningMenuScene);
        Engine.AddScene("IAPStoreScene", IAPStoreScene);
        Engine.AddScene("FriendsScene", FriendsScene);
        Engine.AddScene("ProfileScene", ProfileScene);
        Engine.AddScene("ReplayMenuScene", ReplayMenuScene);
        Engine.AddScene("CreateChallengeScene", CreateChallengeScene);
        Engine.AddScene("IncomingChallengesScene", IncomingChallengesScene);
        Engine.AddScene("ChallengeScene", ChallengeScene);
        Engine.AddScene("PreRaceScene", PreRaceScene);
        Engine.AddScene("RaceEndScene", RaceEndScene);
        Engine.AddScene("RaceEndPractice", () => FullScreen());
        Engine.AddScene("BraggingScreen", BraggingScreen);
        foreach (string track in Tracks)
        {
            bool tutorial = track.Contains("Tutorial");
            Engine.AddScene(track, () => TrackScene(tutorial));
            Engine.AddScene(track.Replace("Track", "BraggingScene"), () => Root("BraggingSceneScenery"));
        }
        Prefabs();
    }

    // ---- building blocks ----

    static GameObject Go(string name, Transform parent, params Type[] components)
    {
        var go = new GameObject(name, components);
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    static GameObject Root(string name, params Type[] components) { return Go(name, null, components); }

    // A UI object: RectTransform plus the given components.
    static GameObject Ui(string name, Transform parent, params Type[] components)
    {
        var go = Go(name, parent, typeof(RectTransform));
        foreach (var t in components) go.AddComponent(t);
        return go;
    }

    static T Add<T>(string name, Transform parent) where T : Component { return Ui(name, parent, typeof(T)).GetComponent<T>(); }

    static GameObject Off(GameObject go) { go.SetActive(false); return go; }

    // A label inside its own panel, for code that shows or hides the label's parent.
    static Text Framed(string name, Transform parent) { return Add<Text>(name, Ui(name + "Frame", parent).transform); }

    // A button with a label child, for code that reads the button's Text.
    static Button Labelled(string name, Transform parent)
    {
        var b = Add<Button>(name, parent);
        Add<Text>("Text", b.transform);
        return b;
    }

    // A list content panel: the grid that the populator fills and sizes.
    static GameObject Grid(string name, Transform parent) { return Ui(name, parent, typeof(GridLayoutGroup), typeof(ContentSizeFitter)); }

    static Camera MainCamera()
    {
        var cam = Root("Main Camera", typeof(Camera));
        cam.tag = "MainCamera";
        return cam.GetComponent<Camera>();
    }

    // A full screen: input, camera and the canvas its UI hangs under.
    static Transform FullScreen()
    {
        Root("EventSystem");
        MainCamera();
        return Ui("Canvas", null, typeof(Canvas)).transform;
    }

    // The root of a screen loaded over another one (additive): a canvas, no input or camera of its own.
    static Transform Overlay(string name) { return Ui(name, null, typeof(Canvas)).transform; }

    static MessagePanel Message(Transform parent) { return Off(Ui("MessagePanel", parent, typeof(MessagePanel))).GetComponent<MessagePanel>(); }

    static InsufficientFundsMessagePanel FundsMessage(Transform parent)
    {
        return Off(Ui("InsufficientFundsPanel", parent, typeof(InsufficientFundsMessagePanel))).GetComponent<InsufficientFundsMessagePanel>();
    }

    static ShopListPopulator ShopList(Transform parent)
    {
        var list = Add<ShopListPopulator>("ShopList", parent);
        var grid = Grid("ItemList", list.transform);
        list.itemListPanel = grid;
        list.gridLayout = grid.GetComponent<GridLayoutGroup>();
        return list;
    }

    static ShopDetailPanelController ShopDetail(string name, Transform parent)
    {
        var panel = Add<ShopDetailPanelController>(name, parent);
        panel.itemDescription = Framed("Description", panel.transform);
        return panel;
    }

    static FriendListPopulator FriendList(Transform parent)
    {
        var list = Add<FriendListPopulator>("FriendList", parent);
        var grid = Grid("Friends", list.transform);
        list.friendListPanel = grid;
        list.gridLayout = grid.GetComponent<GridLayoutGroup>();
        return list;
    }

    // ---- start-up and account ----

    static void MainScene()
    {
        var canvas = FullScreen();
        Root("NotificationHandler", typeof(TTNotificationHandler));
        var loading = Add<LoadingScreenController>("LoadingScreen", canvas);
        var retry = Ui("RetryButton", canvas, typeof(Image), typeof(Button));
        var vc = Add<MainViewController>("MainViewController", canvas);
        vc.loadingScreenController = loading;
        vc.retryButton = retry;
    }

    static void LoginScene()
    {
        var canvas = FullScreen();
        var vc = Add<LoginViewController>("ViewController", canvas);
        vc.welcomePanel = Ui("WelcomePanel", canvas);
        vc.loginPanel = Ui("LoginPanel", canvas);
        vc.recoverPasswordPanel = Ui("RecoverPasswordPanel", canvas);
    }

    static void MenuScene()
    {
        var canvas = FullScreen();
        Add<CurrencyPanelController>("CurrencyPanel", canvas);
        var info = Add<UserInfoPanelController>("UserInfoPanel", canvas);
        var menu = Add<MainMenu>("ViewController", canvas);
        menu.menuCanvas = canvas.GetComponent<Canvas>();
        menu.infoPanel = info;
    }

    static void RegisterUserScene()
    {
        var root = Overlay("RegisterUserUI");
        var panel = Add<RegisterEmailPanel>("RegisterEmailPanel", root);
        panel.messagePanel = Message(root);
    }

    static void AccountPanel<T>(string rootName) where T : Component { Add<T>(typeof(T).Name, Overlay(rootName)); }

    static void NewPlayerWizard()
    {
        var root = Ui("ViewController", null, typeof(Canvas));
        var t = root.transform;
        var initial = Ui("InitialMessageView", t, typeof(InitialMessageController));

        var welcome = Off(Ui("WelcomeMessageView", t));
        var unlocked = Grid("UnlockedItems", welcome.transform);
        welcome.AddComponent<WelcomeMessageController>().itemScrollView = unlocked;

        var picker = Off(Ui("VehicleSelectorView", t));
        var pickerList = Add<VehiclePickerListPopulator>("VehicleList", picker.transform);
        pickerList.itemListPanel = Grid("ItemList", pickerList.transform);
        var pickerDetail = Add<VehiclePickerDetailPanelController>("VehicleDetail", picker.transform);
        pickerDetail.itemDescription = Framed("Description", pickerDetail.transform);
        var pickerMessage = Message(picker.transform);

        var editor = Off(Ui("BelberenCustomizerView", t));
        var editorList = ShopList(editor.transform);
        var editorDetail = Add<SimpleShopDetailPanelController>("DetailPanel", editor.transform);
        var editorCurrency = Add<CurrencyPanelController>("CurrencyPanel", editor.transform);
        var editorMessage = Message(editor.transform);
        var editorFunds = FundsMessage(editor.transform);

        var finished = Off(Ui("FinishedView", t));
        var userPanel = Add<UserPanel>("UserPanel", finished.transform);
        var username = Add<SignupMessageController>("SignupMessage", finished.transform);

        var npc = Ui("NpcBelberen", t, typeof(Animator));
        var wizard = root.AddComponent<NewPlayerSignupController>();
        wizard.initialMessageView = initial;
        wizard.welcomeMessageView = welcome;
        wizard.vehicleSelectorView = picker;
        wizard.belberenCustomizerView = editor;
        wizard.finishedView = finished;
        wizard.npcBelberen = npc;
        wizard.npcAnimator = npc.GetComponent<Animator>();

        var pickerVc = picker.AddComponent<VehiclePickerController>();
        pickerVc.signupController = wizard;
        pickerVc.vehiclePickerListPopulator = pickerList;
        pickerVc.horizontalShopDetailPanelController = pickerDetail;
        pickerVc.messagePanel = pickerMessage;

        var editorVc = editor.AddComponent<BelberenCustomizerController>();
        editorVc.shopListPopulator = editorList;
        editorVc.shopDetailPanelController = editorDetail;
        editorVc.currencyPanelController = editorCurrency;
        editorVc.messagePanel = editorMessage;
        editorVc.insufficientFundsMessagePanel = editorFunds;

        finished.AddComponent<FinishedMessageController>().userPanel = userPanel;
        username.signupController = wizard;
    }

    // ---- garage, wardrobe and shops ----

    static void GarageScene()
    {
        var canvas = FullScreen();
        Add<CurrencyPanelController>("CurrencyPanel", canvas);
        var vc = Add<GarageViewController>("ViewController", canvas);
        vc.vehicleSlot = Ui("VehicleSlot", canvas);
        vc.garageMenu = Ui("GarageMenu", canvas);
        vc.eventSystemGameObject = GameObject.Find("EventSystem");
    }

    static void WardrobeScene()
    {
        var canvas = FullScreen();
        Add<CurrencyPanelController>("CurrencyPanel", canvas);
        var vc = Add<WardrobeViewController>("ViewController", canvas);
        vc.wardrobeMenuPanel = Ui("WardrobeMenu", canvas);
        vc.poseBelberenSlot = Ui("PoseBelberenSlot", canvas);
    }

    static void ShopScene()
    {
        var root = Overlay("ShopUI");
        var list = ShopList(root);
        var normal = ShopDetail("DetailPanel", root);
        var horizontal = ShopDetail("HorizontalDetailPanel", root);
        var currency = Add<CurrencyPanelController>("CurrencyPanel", root);
        var vc = Add<ShopViewController>("ShopViewController", root);
        vc.shopListPopulator = list;
        vc.normalShopDetailPanelController = normal;
        vc.horizontalShopDetailPanelController = horizontal;
        vc.currencyPanelController = currency;
        vc.messagePanel = Message(root);
        vc.insufficientFundsMessagePanel = FundsMessage(root);
    }

    static void BelberenCustomizationScreen()
    {
        var root = Overlay("ShopUI");
        var list = ShopList(root);
        var detail = Add<SimpleShopDetailPanelController>("DetailPanel", root);
        var currency = Add<CurrencyPanelController>("CurrencyPanel", root);
        var vc = Add<BelberenCustomizerController>("BelberenCustomizerController", root);
        vc.shopListPopulator = list;
        vc.shopDetailPanelController = detail;
        vc.currencyPanelController = currency;
        vc.messagePanel = Message(root);
        vc.insufficientFundsMessagePanel = FundsMessage(root);
    }

    static void TyreSelectionMenu()
    {
        var root = Overlay("TyreSelectionUI");
        var list = Add<TyreListPopulator>("TyreList", root);
        list.itemClass = ItemClass.TYRE;
        list.itemListPanel = Grid("ItemList", list.transform);
        Add<TyreSelectionMenu>("TyreSelectionMenu", root).tyreListPopulator = list;
    }

    static void TuningMenuScene()
    {
        var root = Overlay("TuningUI");
        var vc = Add<TuningMenu>("TuningMenu", root);
        vc.drivetrainSlider = TuningSlider("DrivetrainSlider", root);
        vc.suspensionSlider = TuningSlider("SuspensionSlider", root);
        vc.drivetrainSliderRangeMask = Ui("DrivetrainRangeMask", root);
        vc.suspensionSliderRangeMask = Ui("SuspensionRangeMask", root);
        vc.drivetrainSliderRangeFill = Ui("DrivetrainRangeFill", vc.drivetrainSliderRangeMask.transform);
        vc.suspensionSliderRangeFill = Ui("SuspensionRangeFill", vc.suspensionSliderRangeMask.transform);
        vc.drivetrainDividers = Dividers("DrivetrainDivider", root);
        vc.suspensionDividers = Dividers("SuspensionDivider", root);
        vc.vehicleSlot = Ui("VehicleSlot", root);
    }

    // A tuning slider: the steps -5 to 5.
    static Slider TuningSlider(string name, Transform parent)
    {
        var slider = Add<Slider>(name, parent);
        slider.minValue = -5;
        slider.maxValue = 5;
        return slider;
    }

    // Slider dividers, one between each two of the 11 steps: TuningMenu masks the range from the
    // divider below the vehicle's minimum to the one above its maximum.
    static GameObject[] Dividers(string name, Transform parent)
    {
        var dividers = new GameObject[10];
        for (int i = 0; i < dividers.Length; i++)
        {
            dividers[i] = Ui(name + i, parent);
            var rect = dividers[i].GetComponent<RectTransform>();
            float x = (i + 0.5f) / dividers.Length;
            rect.anchorMin = new Vector2(x, 0);
            rect.anchorMax = new Vector2(x, 1);
        }
        return dividers;
    }

    static void IAPStoreScene()
    {
        var root = Overlay("StoreUI");
        var message = Message(root);
        var inApp = Add<InAppPurchaseProductGridController>("InAppProducts", root);
        inApp.contentView = Grid("Content", inApp.transform);
        inApp.contentCellPrefab = Resources.Load<GameObject>(InAppCellPrefab);
        inApp.productContainers = new List<InAppProductContainer>();
        var conversion = Add<CurrencyConversionGridController>("ConversionProducts", root);
        conversion.contentView = Grid("Content", conversion.transform);
        conversion.contentCellPrefab = Resources.Load<GameObject>(ConversionCellPrefab);
        conversion.messagePanel = message;
        Add<IAPStoreController>("IAPStoreController", root).messagePanel = message;
    }

    // ---- social and challenges ----

    static void FriendsScene()
    {
        var canvas = FullScreen();
        var friends = Ui("FriendsPanel", canvas);
        var list = Add<SocialConnectionListPopulator>("SocialConnectionList", friends.transform);
        var listGrid = Grid("Connections", list.transform);
        list.socialConnectionListPanel = listGrid;
        list.gridLayout = listGrid.GetComponent<GridLayoutGroup>();
        var connection = Add<PlayerConnectionPanel>("PlayerConnectionPanel", friends.transform);

        var search = Ui("FindFriendsPanel", canvas);
        var results = Add<UserSearchListPopulator>("UserSearchList", search.transform);
        var resultGrid = Grid("Results", results.transform);
        results.friendListPanel = resultGrid;
        results.gridLayout = resultGrid.GetComponent<GridLayoutGroup>();
        results.viewport = results.GetComponent<RectTransform>();
        var profile = Off(Ui("PlayerProfilePanel", search.transform, typeof(PlayerProfilePanel))).GetComponent<PlayerProfilePanel>();
        profile.panelDelegate = search;

        var vc = Add<FriendsViewController>("ViewController", canvas);
        vc.friendsPanel = friends;
        vc.findFriendsPanel = search;
        vc.socialConnectionListPopulator = list;
        vc.socialConnectionPanel = connection;

        var searchVc = search.AddComponent<FriendSearchViewController>();
        searchVc.playerPanel = profile;
        searchVc.userSearchResultList = results;
        searchVc.userSearchResultGridLayout = results.gridLayout;
        searchVc.friendsViewController = vc;
    }

    static void ProfileScene()
    {
        var canvas = FullScreen();
        Add<LocalPlayerProfilePanel>("LocalPlayerProfilePanel", canvas);

        var history = Add<ChallengeHistoryPopulator>("ChallengeHistory", canvas);
        var historyGrid = Grid("Challenges", history.transform);
        history.challengeListPanel = historyGrid;
        history.gridLayout = historyGrid.GetComponent<GridLayoutGroup>();
        history.viewportRect = history.GetComponent<RectTransform>();

        var scores = Add<ScoreListPopulator>("ScoreList", canvas);
        var scoreGrid = Grid("Scores", scores.transform);
        scores.scoreListPanel = scoreGrid;
        scores.gridLayout = scoreGrid.GetComponent<GridLayoutGroup>();
        var tabs = Ui("Tabs", canvas);
        var vc = Add<ScoreListController>("ScoreListController", canvas);
        vc.listPopulator = scores;
        vc.globalButton = Ui("GlobalTab", tabs.transform, typeof(Image), typeof(Button)).GetComponent<Button>();
        vc.friendsButton = Ui("FriendsTab", tabs.transform, typeof(Image), typeof(Button)).GetComponent<Button>();
    }

    // The history's chosen race (the entry's data) and a button that plays it back on its track.
    static void ReplayMenuScene()
    {
        var play = Labelled("PlayReplayButton", FullScreen());
        play.onClick.AddListener(() =>
        {
            var nav = NavigationController.SharedController();
            nav.PlayReplay((Jalrivik.Belberen.Gameplay.Race)nav.TopEntry().data);
        });
    }

    static void CreateChallengeScene()
    {
        var canvas = FullScreen();
        var friends = FriendList(canvas);
        var loading = Off(Ui("LoadingScreen", canvas, typeof(LoadingScreenController))).GetComponent<LoadingScreenController>();
        var vc = Add<CreateChallengeViewController>("ViewController", canvas);
        vc.friendsListPopulator = friends;
        vc.loadingScreen = loading;
    }

    static void IncomingChallengesScene()
    {
        var canvas = FullScreen();
        var list = Add<ChallengeListPopulator>("ChallengeList", canvas);
        var grid = Grid("Challenges", list.transform);
        list.challengeListPanel = grid;
        list.gridLayout = grid.GetComponent<GridLayoutGroup>();
        list.viewportRect = list.GetComponent<RectTransform>();
        var loading = Off(Ui("LoadingScreen", canvas, typeof(LoadingScreenController))).GetComponent<LoadingScreenController>();
        var vc = Add<IncomingChallengesViewController>("ViewController", canvas);
        vc.challengeListPopulator = list;
        vc.loadingScreen = loading;
        vc.challengeButton = Labelled("ChallengeButton", canvas);
    }

    static void ChallengeScene()
    {
        var canvas = FullScreen();
        var friends = FriendList(canvas);
        var vc = Add<ChallengeSceneController>("ViewController", canvas);
        vc.mainCanvas = canvas.GetComponent<Canvas>();
        vc.friendListView = friends.gameObject;
    }

    static void PreRaceScene()
    {
        var canvas = FullScreen();
        var player = Add<PreChallengePlayerPanel>("PlayerPanel", canvas);
        var opponents = new List<PreChallengePlayerPanel>();
        for (int i = 0; i < 3; i++) opponents.Add(Add<PreChallengePlayerPanel>("OpponentPanel" + i, canvas));
        var vc = Add<PreChallengeViewController>("ViewController", canvas);
        vc.playerPanel = player;
        vc.opponentPanels = opponents;
    }

    // ---- racing ----

    // What the race code needs of a track: the level root, spawn point, checkpoint, finish trigger, camera and
    // the TrackController at the start (the player spawns at its position).
    static void TrackScene(bool tutorial)
    {
        Root("EventSystem");
        MainCamera();
        var level = Root("Level").transform;
        var spawn = Go("SpawnPoint", level, typeof(SpawnPoint));
        spawn.tag = "SpawnPoint";
        var finish = Go("FinishLine", level, typeof(BoxCollider2D));
        finish.tag = "Finish";
        finish.GetComponent<BoxCollider2D>().isTrigger = true;
        finish.transform.position = new Vector3(300f, 0f, 0f);
        // Halfway, a checkpoint where a stuck car respawns.
        var checkpoint = Go("Checkpoint", level, typeof(BoxCollider2D));
        checkpoint.tag = "Respawn";
        checkpoint.GetComponent<BoxCollider2D>().isTrigger = true;
        checkpoint.transform.position = new Vector3(150f, 0f, 0f);
        if (tutorial)
            for (int i = 0; i < 2; i++)
            {
                var spot = Go("TutorialHotSpot" + (i + 1), level);
                spot.tag = "TutorialHotSpot";
                spot.transform.position = new Vector3(60f + 120f * i, 0f, 0f);
            }
        Root("Track", typeof(TrackController));
    }

    static void RaceEndScene()
    {
        Root("EventSystem");
        var cam = MainCamera();
        var canvas = Ui("Canvas", null, typeof(Canvas)).transform;
        var results = Add<PlayerRaceResultListPopulator>("ResultList", canvas);
        var grid = Grid("Results", results.transform);
        results.scoreListPanel = grid;
        results.gridLayout = grid.GetComponent<GridLayoutGroup>();
        var vc = Root("GameEndViewController", typeof(GameEndViewController)).GetComponent<GameEndViewController>();
        vc.mainCanvas = canvas.gameObject;
        vc.mainCamera = cam;
        vc.resultListPopulator = results;
    }

    // Loaded over the results screen after a finished challenge.
    static void BraggingScreen()
    {
        var scenery = Root("BraggingScreenScenery").transform;
        var winnerSpot = Go("WinnerCarSpawnPoint", scenery);
        var loserSpot = Go("LoserCarSpawnPoint", scenery);
        loserSpot.transform.position = new Vector3(-5f, 0f, 0f);
        var winner = Go("WinnerPoseBelberen", scenery, typeof(PoseBelberen)).GetComponent<PoseBelberen>();
        var loser = Go("LoserPoseBelberen", scenery, typeof(LoserPoseBelberen)).GetComponent<LoserPoseBelberen>();
        var terrain = Go("ReferenceTerrain", scenery);
        var shotCamera = Go("ScreenShotCamera", scenery, typeof(Camera)).GetComponent<Camera>();
        shotCamera.enabled = false;
        var canvas = Ui("BraggingViewCanvas", null, typeof(Canvas));
        var vc = canvas.AddComponent<BraggingViewController>();
        vc.winnerCarSpawnPoint = winnerSpot;
        vc.loserCarSpawnPoint = loserSpot;
        vc.winnerPoseBelberen = winner;
        vc.loserPoseBelberen = loser;
        vc.referenceTerrain = terrain;
        vc.braggingViewCanvas = canvas;
        vc.screenShotCamera = shotCamera;
    }

    // ---- prefabs (Resources.Load paths) ----

    const string InAppCellPrefab = "GUI/Shop/InAppProductCell";
    const string ConversionCellPrefab = "GUI/Shop/ConversionProductCell";

    static void Prefab(string path, params Type[] components)
    {
        string name = path.Substring(path.LastIndexOf('/') + 1);
        Engine.AddPrefab(path, () => Ui(name, null, components));
    }

    static void Prefabs()
    {
        Prefab("Prefabs/LocalRequestQueueHandler", typeof(LocalRequestQueueHandler));
        Prefab("GUI/MessageController/MessageViewController", typeof(MessageViewController));
        Engine.AddPrefab("GUI/MessageController/MessageView", () =>
        {
            var go = Ui("MessageView", null, typeof(MessageView));
            go.GetComponent<MessageView>().dismissButton = Labelled("DismissButton", go.transform);
            return go;
        });
        Engine.AddPrefab("GUI/Shop/ItemPanel", () => ItemCell("ItemPanel"));
        Engine.AddPrefab("GUI/Shop/TyrePanel", () => ItemCell("TyrePanel"));
        Prefab("GUI/Shop/ConfirmationDialogue", typeof(ConfirmationDialogue));
        Prefab(InAppCellPrefab, typeof(InAppPurchaseProductCellController));
        Prefab(ConversionCellPrefab, typeof(CurrencyConversionProductCellController));
        Prefab("GUI/FriendSelector/UserPanel", typeof(UserPanel));
        Prefab("GUI/FriendSelector/SocialConnectionCell", typeof(SocialConnectionCell));
        Prefab("GUI/FriendSelector/ScorePanel", typeof(ScorePanel));
        Prefab("GUI/FriendSelector/FriendRequestPanel", typeof(FriendRequestPanel));
        Prefab("GUI/Challenges/ChallengePanel", typeof(ChallengePanel));
        Prefab("GUI/Challenges/ChallengeHistoryCell", typeof(ChallengeHistoryCell));
        Prefab("GUI/Challenges/MatchedRaceHistoryCell", typeof(ChallengeHistoryCell));
        Prefab("GUI/PushNotifications/UnlockedItempanel", typeof(UnlockedItemPanelController));
        Engine.AddPrefab("GUI/PlayerRaceResultCell", () =>
        {
            var go = Ui("PlayerRaceResultCell", null, typeof(PlayerRaceResultCell));
            // Indexed by the 1-based position, clamped to 4; index 0 is not used.
            go.GetComponent<PlayerRaceResultCell>().positionColors = new[] { Color.white, Color.yellow, Color.gray, new Color(0.8f, 0.5f, 0.2f), Color.white };
            return go;
        });
        Engine.AddPrefab("GUI/RivalTag", () =>
        {
            var go = Ui("RivalTag", null, typeof(FollowScript), typeof(RivalTagController));
            go.GetComponent<RivalTagController>().rivalTag = Add<Image>("Tag", go.transform);
            return go;
        });
        Engine.AddPrefab("GUI/HUD", Hud);
        Engine.AddPrefab("Prefabs/ReplayHUD", () => Ui("ReplayHUD", null, typeof(Canvas), typeof(ReplayViewController)));
        Engine.AddPrefab("GUI/PushNotifications/LevelUpView", LevelUpView);
        Engine.AddPrefab("GUI/PushNotifications/BaseNotificationView", () =>
        {
            var go = Ui("BaseNotificationView", null, typeof(Canvas), typeof(PushNotificationPanelController));
            var vc = go.GetComponent<PushNotificationPanelController>();
            vc.panel = Add<Image>("Panel", go.transform);
            vc.positiveBodyText = Framed("PositiveButton", vc.panel.transform);
            vc.negativeBodyText = Framed("NegativeButton", vc.panel.transform);
            return go;
        });
        Engine.AddPrefab("GUI/PushNotifications/MultipleFriendNotificationView", () =>
        {
            var go = Ui("MultipleFriendNotificationView", null, typeof(Canvas), typeof(SocialEventAlertViewController));
            var vc = go.GetComponent<SocialEventAlertViewController>();
            var grid = Grid("FriendRequests", go.transform);
            vc.friendListPanel = grid;
            vc.gridGroup = grid.GetComponent<GridLayoutGroup>();
            vc.listRect = grid.GetComponent<RectTransform>();
            return go;
        });
        Engine.AddPrefab("GUI/PushNotifications/MultipleRaceNotificationView", () =>
        {
            var go = Ui("MultipleRaceNotificationView", null, typeof(Canvas), typeof(EventAlertViewController));
            var vc = go.GetComponent<EventAlertViewController>();
            var grid = Grid("Challenges", go.transform);
            vc.challengeListPanel = grid;
            vc.gridGroup = grid.GetComponent<GridLayoutGroup>();
            return go;
        });
        foreach (var path in new[] { "Prefabs/TutorialObjects/MessageOneCanvas", "Prefabs/TutorialObjects/MessageTwoCanvas" })
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            // The tutorial wires the close handlers to the buttons at child 2 and 3.
            Engine.AddPrefab(path, () =>
            {
                var go = Ui(name, null, typeof(Canvas));
                Add<Image>("Background", go.transform);
                Add<Text>("Message", go.transform);
                Labelled("OkButton", go.transform);
                Labelled("CloseButton", go.transform);
                return go;
            });
        }
        Engine.AddPrefab("Prefabs/TutorialObjects/MessageOneTrigger", () =>
        {
            var go = Go("MessageOneTrigger", null, typeof(BoxCollider2D), typeof(TimedMessageTrigger), typeof(TutorialEventLogger));
            go.GetComponent<BoxCollider2D>().isTrigger = true;
            go.GetComponent<TutorialEventLogger>().isMessageOne = true;
            return go;
        });
        Engine.AddPrefab("Prefabs/TutorialObjects/MessageTwoTrigger", () =>
        {
            var go = Go("MessageTwoTrigger", null, typeof(BoxCollider2D), typeof(MessageTrigger), typeof(TutorialEventLogger));
            go.GetComponent<BoxCollider2D>().isTrigger = true;
            return go;
        });
        Engine.AddPrefab("Heroes/InGameBelberen/Hero", Hero);
        Engine.AddPrefab("Prefabs/EngineSoundModel", () =>
        {
            var go = Go("EngineSoundModel", null, typeof(EngineSoundController));
            var sound = go.GetComponent<EngineSoundController>();
            sound.idleAudioSource = Go("Idle", go.transform, typeof(AudioSource)).GetComponent<AudioSource>();
            sound.revAudioSource = Go("Rev", go.transform, typeof(AudioSource)).GetComponent<AudioSource>();
            sound.accelerationAudioSource = Go("Acceleration", go.transform, typeof(AudioSource)).GetComponent<AudioSource>();
            sound.decelerationAudioSource = Go("Deceleration", go.transform, typeof(AudioSource)).GetComponent<AudioSource>();
            return go;
        });
        Engine.AddPrefab("Vehicles/VehicleAssets/Flags/Flag", Flag);
        Engine.AddPrefab("Vehicles/VehicleAssets/ParticleEmitters/ExhaustEmitter", () => Go("ExhaustEmitter", null, typeof(ParticleSystem)));
        Engine.AddPrefab("Vehicles/VehicleAssets/ParticleEmitters/BubbleEmitter", () => Go("BubbleEmitter", null, typeof(ParticleSystem)));
    }

    static GameObject Hud()
    {
        var go = Ui("HUD", null, typeof(Canvas));
        go.tag = "HUD";
        var hud = go.AddComponent<HUDLayer>();
        var ticker = Ui("PositionMarkerPanel", go.transform);
        hud.positionMarkerPanel = ticker;
        hud.playerMarker = Ui("PlayerMarker", ticker.transform, typeof(Image));
        hud.opponentsMarkers = new List<GameObject>();
        for (int i = 0; i < 3; i++) hud.opponentsMarkers.Add(Ui("OpponentMarker" + i, ticker.transform, typeof(Image)));
        hud.gasButtonIcon = Ui("GasButtonIcon", go.transform, typeof(Image));
        hud.brakeButtonIcon = Ui("BrakeButtonIcon", go.transform, typeof(Image));
        hud.pauseGUI = Off(Ui("PauseGUI", go.transform));
        hud.quitRaceButton = Labelled("QuitButton", hud.pauseGUI.transform);
        hud.resumeRaceButton = Labelled("ResumeButton", hud.pauseGUI.transform);
        hud.defaultButtonColor = Color.white;
        hud.depressedButtonColor = Color.gray;
        hud.depressedButtonScale = Vector3.one * 0.9f;
        return go;
    }

    static GameObject LevelUpView()
    {
        var go = Ui("LevelUpView", null, typeof(Canvas), typeof(LevelUpViewController));
        var vc = go.GetComponent<LevelUpViewController>();
        // The level is drawn engraved: the label holds a shadow label that holds a highlight label.
        vc.userLevelLabel = Add<Text>("LevelLabel", go.transform);
        Add<Text>("Highlight", Add<Text>("Shadow", vc.userLevelLabel.transform).transform);
        var items = Grid("UnlockedItems", go.transform);
        vc.itemScrollView = items;
        vc.gridLayout = items.GetComponent<GridLayoutGroup>();
        return go;
    }

    // The in-race character: head with headgear, body with seat, arm, hand and bandana.
    static GameObject Hero()
    {
        var hero = Go("Hero", null);
        var head = Go("Belberen_head", hero.transform, typeof(SpriteRenderer), typeof(Rigidbody2D), typeof(PolygonCollider2D));
        Go("headgear", head.transform, typeof(SpriteRenderer));
        var body = Go("Belberen_body", hero.transform, typeof(SpriteRenderer), typeof(Rigidbody2D), typeof(PolygonCollider2D));
        Go("seating_point", body.transform);
        var arm = Go("arm", body.transform, typeof(SpriteRenderer));
        var hand = Go("hand", arm.transform, typeof(SpriteRenderer), typeof(Rigidbody2D));
        Go("holdingPoint", hand.transform);
        Go("bandana", body.transform, typeof(SpriteRenderer));
        var physics = hero.AddComponent<HeroPhysics>();
        physics.heroHead = head;
        physics.heroBody = body;
        var record = hero.AddComponent<HeroRecordNode>();
        record.head = head;
        record.body = body;
        return hero;
    }

    // A shop cell; its selection overlay starts hidden.
    static GameObject ItemCell(string name)
    {
        var go = Ui(name, null, typeof(ItemPanel));
        go.GetComponent<ItemPanel>().selectedOverlay = Off(Ui("SelectedOverlay", go.transform));
        return go;
    }

    // The vehicle's flag: a pole base joined to the car, a tip holding the flag sprite, and the line drawn between them.
    static GameObject Flag()
    {
        var flag = Go("Flag", null, typeof(LineRenderer));
        var pole = Go("PoleBase", flag.transform, typeof(Rigidbody2D));
        Go("pole_install_point", pole.transform);
        var tip = Go("Tip", flag.transform, typeof(Rigidbody2D));
        var cloth = Go("Flag", tip.transform, typeof(SpriteRenderer));
        var line = flag.AddComponent<FlagPole>();
        line.baseTransform = pole.transform;
        line.tipTransform = tip.transform;
        line.flagTransform = cloth.transform;
        line.lineRenderer = flag.GetComponent<LineRenderer>();
        line.positions = 5;
        var vehicleFlag = flag.AddComponent<VehicleFlag>();
        vehicleFlag.flagRenderer = cloth.GetComponent<SpriteRenderer>();
        vehicleFlag.flagGO = cloth;
        return flag;
    }
}
