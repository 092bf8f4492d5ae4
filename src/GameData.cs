/*
 * Holds the game's local state in one ScriptableObject: the local player, the server config, and
 * the lists of pending and past challenges. SharedData finds or creates the instance, and a newly
 * created one is filled from Thrift compact files under persistentDataPath before it is returned.
 * Server requests go out through ApiClient with this object as the callback target. The
 * ApiRequestCallback overloads route each result into an Update overload, which stores the data
 * and raises a static event. The device GUID, the auth token and the small yes/no flags live in
 * PlayerPrefs rather than in the save files.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Thrift;
using Thrift.Transport;
using Thrift.Protocol;
using Thrift.Collections;

using UnityEngine;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Outfit;
using Jalrivik.Belberen.Garage;
using Jalrivik.Belberen.Common;
using Jalrivik.Api;
using evt = EventHandler;

public class GameData : ScriptableObject
{

    #region constants

    /// <summary>
    /// PlayerPrefs key names: GUIDKey holds the device GUID string, and the other keys hold 0/1
    /// flags written through SetBoolPref.
    /// </summary>
    public static string GUIDKey = "deviceGUID";
    public static string BypassedForcedSignupKey = "BypassForcedSignup";
	public static string SeenForcedSignupKey = "SeenForcedSignup";
    public static string SeenTiltInstructions = "SeenTiltInstructions";
	public static string CompletedTutorialKey = "CompletedTutorial";

    #endregion

    #region instance vars

    /// <summary>
    /// Save paths resolve to &lt;persistentDataPath&gt;/GameData/user.bin and config.bin, and
    /// replays sit in &lt;persistentDataPath&gt;/localReplays, which DestroyData empties.
    /// </summary>
    static string _saveDir = Application.persistentDataPath + "/GameData";
    static string _replayDir = Application.persistentDataPath + "/localReplays";

    static string _playerSave = "/user.bin";
    static string _configSave = "/config.bin";

    /// <summary>
    /// The auth token lives in PlayerPrefs under this key, not in the save files, so DestroyData
    /// has to clear it separately.
    /// </summary>
    static string _authTokenKey = "AuthToken";

    /// <summary>
    /// Instance handed out by SharedData and dropped or destroyed by DestroyData.
    /// </summary>
    static GameData _data;

    Purchaser purchaser;
    Jalrivik.Belberen.ConfigResponse _config;

    #endregion

    #region events

    public delegate void GameDataAction ();
    /// <summary>
    /// These events are static, so a subscriber stays attached no matter which instance raises
    /// them. Each one fires only after the matching field has already been replaced.
    /// </summary>
    public static event GameDataAction OnPlayerUpdate;
    public static event GameDataAction OnPendingChallengesUpdate;
    public static event GameDataAction OnChallengeHistoryUpdate;

    #endregion

    #region instance properties

    public Player localPlayer { get; set; }
    public List<Race> pendingChallenges { get; private set; }
    public List<Race> challengeHistory { get; private set; }

    #endregion

    #region class startup / singleton methods

    /// <summary>
    /// Searches the loaded objects on every call and builds a new instance only when none is found.
    /// A new instance is kept across scene loads and loaded from disk. If the stored GUID string is
    /// empty, a GUID is generated, so a first launch ends with one in PlayerPrefs.
    /// </summary>
    public static GameData SharedData()
    {
        _data = (GameData)FindObjectOfType(typeof(GameData));
        if (_data == null)
        {
            _data = ScriptableObject.CreateInstance<GameData>();
            DontDestroyOnLoad(_data);
            _data.LoadGameFromDisk();  

            //if there is no guid, we're probably loading in a clean data state so we need to generate one
            if (GetGUID().Length < 1) {
                GenerateGUID();
            }
        }
        return _data;
    }

    public static void GenerateGUID() {
        Guid guid = Guid.NewGuid();
        PlayerPrefs.SetString(GUIDKey, guid.ToString());
    }

    #endregion

    #region instance methods

    /// <summary>
    /// Creates the Purchaser on first use. InitializePurchaser returns early once one exists, so
    /// repeated calls share one object.
    /// </summary>
    public Purchaser GetPurchaser()
    {
        if (purchaser == null)
        {
            InitializePurchaser();
        }
        return purchaser;
    }

    public void InitializePurchaser()
    {
        if (purchaser != null)
            return;
        purchaser = new Purchaser();
    }

    public static string GetGUID()
    {
        return PlayerPrefs.GetString(GUIDKey);
    }

    public static string AuthenticationToken()
    {
        return PlayerPrefs.GetString(_authTokenKey);
    }

    public static void SetAuthenticationToken(string authToken)
    {
        PlayerPrefs.SetString(_authTokenKey, authToken);
    }

    public static void ClearAuthenticationToken()
    {
        PlayerPrefs.DeleteKey(_authTokenKey);
    }

    /// <summary>
    /// Builds a placeholder player with an empty Id, level 0, and the first bandana and flag
    /// sprites. It is only returned; it is neither saved nor assigned to localPlayer.
    /// </summary>
    public static Player TempPlayer()
    {
        //make up the default, clear stats belberen.
        Player newPlayer = new Player();
        newPlayer.Id = string.Empty;
        newPlayer.Stats = new PlayerStats();
        newPlayer.Stats.Level = 0;
        newPlayer.Stats.InGameBandanaSprite = new SpriteResource();
        newPlayer.Stats.InGameBandanaSprite.Path = "Heroes/InGameBelberen/Bandanas/bandana_0";
        newPlayer.Stats.VehicleFlagSprite = new SpriteResource();
        newPlayer.Stats.VehicleFlagSprite.Path = "Vehicles/VehicleAssets/Flags/flag_0"; 
        return newPlayer;
    }
    
    public static Outfit TutorialOutfit() {
        return LoadthriftObjectFromFile("TutorialObjects/tutorialOutfit",typeof(Outfit)) as Outfit;
    }

    public static Vehicle TutorialVehicle() {
        return LoadthriftObjectFromFile("TutorialObjects/tutorialVehicle", typeof(Vehicle)) as Vehicle;
    }

    /// <summary>
    /// Replays are read from Resources with the binary protocol, while the tutorial assets use the
    /// compact default.
    /// </summary>
    public static Replay LoadReplay(string path) {
        return LoadthriftObjectFromFile(path, typeof(Replay), true) as Replay;
    }

    /// <summary>
    /// Reads a Thrift object from a Resources TextAsset. aType must implement TBase and have a
    /// parameterless constructor, because Activator builds it and the cast at the next line needs
    /// TBase. isBinary must match how the asset was written: false reads compact, true reads
    /// binary. Returns null when no such asset exists.
    /// </summary>
    public static TBase LoadthriftObjectFromFile(string aFilePath, System.Type aType, bool isBinary = false)
    {
        TextAsset resFile = Resources.Load(aFilePath) as TextAsset;
        if (resFile != null)
        {
            TBase loada = (TBase)Activator.CreateInstance(aType);
            TTransport transport = new TMemoryBuffer(resFile.bytes);
            TProtocol protocol;
            if (isBinary)
            {
                protocol = new TBinaryProtocol(transport);
            }
            else
            {
                protocol = new TCompactProtocol(transport);
            }
            loada.Read(protocol);
            return loada;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Reads from the config set by UpdateConfig or LoadGameConfigData, so one of these must have
    /// run first. The same precondition holds for InAppEnabled, GetStoreNameForItemClass and
    /// GetScreenShotConfig.
    /// </summary>
    public BaseVehicleConfig baseVehicleConfig { get { return _config.BaseVehicleConfig; } }
    

    public void UpdateConfig(Jalrivik.Belberen.ConfigResponse config)
    {
        _config = config;
    }

    public bool InAppEnabled() {
        return _config.EnableInAppStore;
    }

    /// <summary>
    /// These three calls only start requests. The answers arrive later through the
    /// ApiRequestCallback overloads, which call the list or Player overloads of the same names.
    /// </summary>
    public void UpdatePlayer()
    {
        ApiClient.SharedClient(null).GetPlayer(localPlayer, this);
    }

    public void UpdatePendingChallenges()
    {
        ApiClient.SharedClient(null).GetPendingChallenges(localPlayer, this);
    }

    public void UpdateChallengeHistory()
    {
        ApiClient.SharedClient(null).GetChallengeHistory(localPlayer, this);
    }

    public void UpdateChallengeHistory(List<Race> challengeHistory)
    {
        this.challengeHistory = challengeHistory;
        if (OnChallengeHistoryUpdate != null)
        {
            OnChallengeHistoryUpdate();
        }
    }

    public void UpdatePendingChallenges(List<Race> pendingChallenges)
    {
        this.pendingChallenges = pendingChallenges;
        if (OnPendingChallengesUpdate != null)
        {
            OnPendingChallengesUpdate();
        }
    }

    /// <summary>
    /// Stores a player record from the server. When both the old and new records have stats, a
    /// strictly higher level raises PlayerLevelUp, and any tier change, up or down, raises
    /// PlayerTierChange. For example, going from level 4 to 5 with the same tier raises only the
    /// level-up. Both handlers run while localPlayer still holds the old record; OnPlayerUpdate
    /// fires after the swap.
    /// </summary>
    public void UpdatePlayer(Player aPlayer)
    {
        // A non-null ZID from the server is written to user prefs on every update, before the
        // stats comparison.
        if (aPlayer.Zid != null)
        {
            ApiClient.SharedClient(null).StoreZIDToUserPrefs(aPlayer.Zid);
        }

        if (localPlayer != null && localPlayer.Stats != null && aPlayer != null && aPlayer.Stats != null)
        {
            int oldLevel = localPlayer.Stats.Level;
            int newLevel = aPlayer.Stats.Level;

            int oldScoreTier = localPlayer.Stats.ScoreTier;
            int newScoreTier = aPlayer.Stats.ScoreTier;

            if (newLevel > oldLevel)
            {
                // Player leveled up
                evt.SharedEventHandler().PlayerLevelUp(newLevel);
            }

            if (newScoreTier != oldScoreTier)
            {
                // Player changed score tier
                evt.SharedEventHandler().PlayerTierChange(newScoreTier);
            }
        }

        localPlayer = aPlayer;
        if (OnPlayerUpdate != null)
        {
            OnPlayerUpdate();
        }
    }

    /// <summary>
    /// Both loads always run, even when the first one fails. The result is true only if both files
    /// existed and were read.
    /// </summary>
    public bool LoadGameFromDisk()
    {   
        bool didConfigLoad = LoadGameConfigData();
        bool didPlayerLoad = LoadPlayerData();

        return didConfigLoad && didPlayerLoad;
    }

    /// <summary>
    /// Both saves always run here too, while SaveConfigToDisk writes only the config.
    /// </summary>
    public bool SaveGameToDisk()
    {
        bool didConfigSave = SaveGameConfigData();
        bool didPlayerSave = SavePlayerData();   
        return didPlayerSave && didConfigSave;
    }

    public bool SaveConfigToDisk() {
        return SaveGameConfigData();
    }

    /// <summary>
    /// Wipes local identity and data: the ZID, the auth token, both save files, and every file
    /// directly inside the replay folder (subfolders are not searched). Then the cached instance
    /// goes. In the editor outside play mode only the static reference is cleared; otherwise the
    /// object is destroyed immediately.
    /// </summary>
    public void DestroyData() {
        ApiClient.SharedClient (null).ClearZIDFromUserPrefs ();
        ClearAuthenticationToken ();

        if (File.Exists (_saveDir + _playerSave)) {
            File.Delete (_saveDir + _playerSave);
        }
        if (File.Exists (_saveDir + _configSave)) {
            File.Delete (_saveDir + _configSave);
        }

        if (Directory.Exists (_replayDir)) {
            string[] replayFiles = Directory.GetFiles (_replayDir);
            if (replayFiles != null && replayFiles.Length > 0) {

                foreach (string file in replayFiles) {
                    if (File.Exists (file)) {
                        File.Delete (file);
                    }
                }
            }
        }

        if (Application.isEditor && !Application.isPlaying) {
            _data = null;
        } else {
            DestroyImmediate(_data);
        }
    }

    /// <summary>
    /// Writes _config with the compact protocol and creates the save folder first if it is missing.
    /// The file is opened with FileShare.None, so no other handle can use it during the write.
    /// </summary>
    bool SaveGameConfigData()
    {
        if (!Directory.Exists(_saveDir))
        {
            Directory.CreateDirectory(_saveDir);
        }

        FileStream thriftStream = new FileStream(_saveDir + _configSave, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
        if (thriftStream.CanWrite)
        {
            TTransport trans = new TStreamTransport(thriftStream, thriftStream);
            TProtocol proto = new TCompactProtocol(trans);
            _config.Write(proto);
            trans.Flush();
            trans.Close();
            thriftStream.Close();
            return true;
        }

        return false;
    }

    /// <summary>
    /// Replaces _config only when config.bin exists. Without the file, the current config stays and
    /// false is returned. It reads with the compact protocol, matching SaveGameConfigData.
    /// </summary>
    bool LoadGameConfigData()
    {
        if (File.Exists(_saveDir + _configSave))
        {
            FileStream thriftStream = new FileStream(_saveDir + _configSave, FileMode.Open, FileAccess.Read,FileShare.None);
            if (thriftStream.CanRead)
            {
                _config = new Jalrivik.Belberen.ConfigResponse();
                TTransport trans = new TStreamTransport(thriftStream, thriftStream);
                TProtocol proto = new TCompactProtocol(trans);
                _config.Read(proto);
                trans.Flush();
                trans.Close();
                thriftStream.Close();
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Same steps as the config save, serializing localPlayer into user.bin.
    /// </summary>
    bool SavePlayerData()
    {
        if (!Directory.Exists(_saveDir))
        {
            Directory.CreateDirectory(_saveDir);
        }

        FileStream thriftStream = new FileStream(_saveDir + _playerSave, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
        if (thriftStream.CanWrite)
        {
            TTransport trans = new TStreamTransport(thriftStream, thriftStream);
            TProtocol proto = new TCompactProtocol(trans);
            localPlayer.Write(proto);
            trans.Flush();
            trans.Close();
            thriftStream.Close();
            return true;
        }

        return false;
    }

    /// <summary>
    /// A new localPlayer is created and read from user.bin only when the file exists. Otherwise
    /// localPlayer is left as it was and false is returned.
    /// </summary>
    bool LoadPlayerData()
    {
        if (File.Exists(_saveDir + _playerSave))
        {
            FileStream thriftStream = new FileStream(_saveDir + _playerSave, FileMode.Open, FileAccess.Read,FileShare.None);
            if (thriftStream.CanRead)
            {
                localPlayer = new Player();
                TTransport trans = new TStreamTransport(thriftStream, thriftStream);
                TProtocol proto = new TCompactProtocol(trans);
                localPlayer.Read(proto);
                trans.Flush();
                trans.Close();
                thriftStream.Close();
                return true;
            }
        }

        return false;
    }

    // convenience method
    public string GetStoreNameForItemClass(Jalrivik.Belberen.Item.ItemClass anItemClass)
    {
        string storeName = "SHOP";
        // TryGetValue sets storeName to null when the class has no entry, so the fallback is
        // assigned again here. The name is upper-cased, so a stored "Garage" comes back as
        // "GARAGE" and a missing entry as "SHOP".
        if (!_config.StoreNames.TryGetValue(anItemClass, out storeName) || storeName == null)
        {
            storeName = "SHOP";
        }
        return storeName.ToUpper();
    }

    public ScreenshotConfig GetScreenShotConfig()
    {
        return _config.ScreenshotConfig;
    } 

    public static void SetSeenTiltInstructions(bool state)
    {
        SetBoolPref(SeenTiltInstructions, state);
    }

    public static bool GetSeenTiltInstructions()
    {
        return GetBoolPref(SeenTiltInstructions);
    }

	public static void SetSeenForcedSignup (bool state)
	{
		SetBoolPref (SeenForcedSignupKey, state);
    }

	public static bool GetSeenForcedSignup ()
	{
		return GetBoolPref (SeenForcedSignupKey);
    }

    public static void SetBypassForcedSignup(bool state)
    {
        SetBoolPref(BypassedForcedSignupKey, state);
    }

    public static bool GetBypassForcedSignup()
    {
        return GetBoolPref(BypassedForcedSignupKey);
    }

	public static void SetCompletedTutorial (bool state)
	{
		SetBoolPref (CompletedTutorialKey, state);
    }

	public static bool GetCompletedTutorial ()
	{
		return GetBoolPref (CompletedTutorialKey);
    }

	/// <summary>
	/// Flags are kept as ints, 1 for true and 0 for false, since the flag helpers here store them
	/// with SetInt rather than as booleans.
	/// </summary>
	private static void SetBoolPref(string aKey, bool aValue) {
		if (aValue) {
			PlayerPrefs.SetInt(aKey, 1);
		} else {
			PlayerPrefs.SetInt(aKey, 0);
		}
	}

	/// <summary>
	/// A missing key reads as false, and only a stored 1 reads as true.
	/// </summary>
	private static bool GetBoolPref(string aKey) {
		if (PlayerPrefs.HasKey (aKey)) {
			return PlayerPrefs.GetInt(aKey) == 1;
		}
		
		return false;
	}

	#endregion

	#region api request delegate callbacks

	/// <summary>
	/// A Player response whose Id differs from the local player's is ignored, so only the local
	/// record is ever replaced here.
	/// </summary>
	public void ApiRequestCallback(Player aPlayer, string method)
    {
        //make sure that we don't update with a player whose ID is not the local player
        if (aPlayer.Id.Equals(localPlayer.Id))
        {
            UpdatePlayer(aPlayer);
        }

    }

    /// <summary>
    /// Routes a race list by the API method name. Any method name other than these two is ignored.
    /// </summary>
    public void ApiRequestCallback (List<Race> races,string method) {
        if (method.Equals("getChallengeHistory")) {
            UpdateChallengeHistory(races);
        } else if (method.Equals("getPendingChallenges")) {
            UpdatePendingChallenges(races);
        }
    }

    /// <summary>
    /// Each exception callback goes to HandleServerErrors, which logs the method name and the
    /// exception's message as an error.
    /// </summary>
    public void ApiRequestException(InternalErrorException anException, string aMethod)
    {
        HandleServerErrors(aMethod, anException, "Server error, please try again later");
    }

    public void ApiRequestException(Jalrivik.Belberen.InvalidSocialConnectionException anException, string aMethod)
    {
        HandleServerErrors(aMethod, anException, "Invalid social connection, please try again");
    }

    public void ApiRequestExeception(InternalErrorException anException, string aMethod)
    {
        HandleServerErrors(aMethod, anException, "Server error, please try again later");
    }

    private void HandleServerErrors(string aMethod, System.Exception anException, string aMessage)
    {
        Debug.LogError(aMethod + " raised exceptoin: " + anException.Message);
    }

	#endregion

}
