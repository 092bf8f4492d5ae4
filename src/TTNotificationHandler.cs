/*
 * Collects push notifications passed in as JSON strings, queues them and shows them one at a time
 * as UI panels. It also keeps the device token in step with the backend through ApiClient, passing
 * itself as the callback target. FixedUpdate takes the head of the remote queue only when
 * notifications are not paused, no panel is up and MainScene is not loaded. A panel counts as
 * visible until DidDismissCurrentNotification is called, and that gates the next one.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public class TTNotificationHandler : MonoBehaviour 
{
	private string _token;
	private List<JSONObject> _remoteNotificationQueue;
	private List<JSONObject> _localNotificationQueue;

	private ApiClient _apiClient;
	
	const string DLL_NAME = "__Internal"; //*note internal is used since we are statically linking now
	
	[DllImport (DLL_NAME, EntryPoint = "registerForNotifications")]
	private static extern bool registerForNotifications();
	
	private bool _pauseNotifications;
	private bool _notificationIsVisible;

	// Use this for initialization
	void Start () 
	{
		// The handler survives scene loads, so its token and queued notifications persist. The
		// queues exist only once Start has run.
		DontDestroyOnLoad(this);
		
		_token = null;
		
		_remoteNotificationQueue = new List<JSONObject>();
		_localNotificationQueue = new List<JSONObject>();
		
		_apiClient = ApiClient.SharedClient();
		
		_pauseNotifications = false;
		_notificationIsVisible = false;
	}
	
	public void Pause() 
	{
		_pauseNotifications = true;
	}
	
	public void Resume() 
	{
		_pauseNotifications = false;
	}
	
	void FixedUpdate() 
	{
		// only allow updates if we have nothing else to do;
		if (_pauseNotifications)
			return;
			
		if (_notificationIsVisible) 
		{

			return;
		}
		
		if (_remoteNotificationQueue.Count > 0) 
		{

			// While MainScene is loaded, the head notification stays queued and is retried on the
			// next fixed step.
			if (Application.loadedLevelName == "MainScene") 
			{
				return;
			}
		
			JSONObject notification = _remoteNotificationQueue[0];
			PresentNotification(notification);
			_remoteNotificationQueue.RemoveAt(0);
			
			// With three queued items, one is shown per dismissal. The read mark is sent once,
			// after the third is presented, and only if a token is known.
			if (_remoteNotificationQueue.Count == 0 && _token != null) 
			{
				MarkNotificationsRead(_token);  // mark read when we get to the last message
			}
		}
	}

	// iOS events:
	public void ReceivedToken(string deviceTokendata)
	{
        // The data is either "token" or "token,type". "abc,gcm" gives token abc and type gcm;
        // "abc" or "abc," gives type udid. Input with no non-empty parts, or with three or more
        // parts, leaves the token null.
        string deviceToken = null, deviceType = null;
        string[] stringData = null;
        if (deviceTokendata.Contains(","))
        {
            stringData = deviceTokendata.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            if (stringData.Length == 2)
            {
                deviceToken = stringData[0];
                deviceType = stringData[1];
            }
            else if (stringData.Length == 1)
            {
                deviceToken = stringData[0];
                deviceType = "udid";
            }
            else
            {
                deviceToken = null;
                deviceType = "udid";
            }
        }
        else
        {
            deviceToken = deviceTokendata;
            deviceType = "udid";
        }
	
        // The backend is told only when a local player exists, but the token is stored either way.
        if (GameData.SharedData().localPlayer != null)
        {
            _apiClient.acceptNotification(GameData.SharedData().localPlayer.Id, deviceToken, deviceType, this);
        }
			
		_token = deviceToken;
	}
	
	// update the current gameToken
	public void RefreshToken(string aToken) 
	{
		// The server gets the previous and the new token together before the new one replaces it.
		_apiClient.refreshToken(_token, aToken, this);
		_token = aToken;
	}
	
	// tell backend to unsubscribe from gcm/ and u3d systems
	public void StopNotification(string aToken) 
	{
		_apiClient.stopNotification(aToken, this);
	}
	
	private void ReceivedTopicNotification(string aNotification) 
	{
		JSONObject notification = new JSONObject(aNotification, false);
		_remoteNotificationQueue.Add(notification);
	}
	
	public void ReceivedRemoteNotification(string aNotification) 
	{
		JSONObject notification = new JSONObject(aNotification, false);
		_remoteNotificationQueue.Add(notification);
	}
	
	private void ReceivedLocalNotification(string aNotification) 
	{
		JSONObject notification; 
		notification = new JSONObject(aNotification, false);
		_localNotificationQueue.Add(notification);
	}

	public void UnRegisterForPushNotifications()
	{
		// Passing an empty string leaves _token empty rather than null, so FixedUpdate still sends
		// the read mark with it.
		RefreshToken(string.Empty);
	}
	
	public void RegisterForPushNotifications() 
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			// Android only: calls the static registerForGCM Java method with the current Unity
			// activity. Other platforms just log a warning.
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
			
			AndroidJavaClass gcm = new AndroidJavaClass("net.jalrivik.belberen.gcm.AndroidGCM");
			gcm.CallStatic("registerForGCM", activity);
		} 
		else
		{
			Debug.LogWarning("Attemting to register for push notifications on a non Android platform, ignoring..");
		}
	}
	
	private void PresentNotification(JSONObject aNotification) 
	{
		// Set before the panel is built so no second panel can start in the meantime; an unknown
		// or missing viewType shows nothing and clears the flag again.
		_notificationIsVisible = true;

		// The panel type is read from alertType.viewType. Each presenter instantiates its prefab
		// from Resources and gives it this handler as presentingHandler.
		JSONObject alertType = aNotification.GetField("alertType");
		JSONObject viewType = alertType != null ? alertType.GetField("viewType") : null;
		switch (viewType != null ? viewType.str : null) 
		{
		case "baseNotification":
			PresentBaseNotification(aNotification);
			break;
		case "multipleRaceNotification":
			PresentMultipleChallengeNotification(aNotification);
			break;
		case "multipleFriendRequestNotification":
			PresentMultipleFriendRequestsNotification(aNotification);
			break;
		case "levelUpNotification":
			PresentLevelUpNotification(aNotification);
			break;
		default:
			_notificationIsVisible = false;
			break;
		}
	}

	private void PresentLevelUpNotification(JSONObject aNotification)
	{
		GameObject notPrefab = (GameObject)GameObject.Instantiate(Resources.Load("GUI/PushNotifications/LevelUpView"));
		LevelUpViewController levelUpVC = notPrefab.GetComponent<LevelUpViewController>();
		levelUpVC.presentingHandler = this;
		levelUpVC.PrepareNotification(aNotification);
		levelUpVC.PresentNotification();
	}
	
	private void PresentBaseNotification(JSONObject aNotification) 
	{
		GameObject notPrefab = (GameObject)GameObject.Instantiate(Resources.Load("GUI/PushNotifications/BaseNotificationView"));
		PushNotificationPanelController notificationPanel = notPrefab.GetComponent<PushNotificationPanelController>();
		notificationPanel.presentingHandler = this;
		notificationPanel.PrepareNotification(aNotification);
		notificationPanel.PresentNotification();			
	}
	
	private void PresentMultipleFriendRequestsNotification(JSONObject aNotification) 
	{
		GameObject notPrefab = (GameObject)GameObject.Instantiate(Resources.Load("GUI/PushNotifications/MultipleFriendNotificationView"));
		SocialEventAlertViewController socialEventVC = notPrefab.GetComponent<SocialEventAlertViewController>();
		socialEventVC.presentingHandler = this;
		socialEventVC.PrepareNotification(aNotification);
		socialEventVC.PresentNotification();
	}
	
	private void PresentMultipleChallengeNotification(JSONObject aNotification) 
	{
		GameObject notPrefab = (GameObject)GameObject.Instantiate(Resources.Load("GUI/PushNotifications/MultipleRaceNotificationView"));
		EventAlertViewController eventAlert = notPrefab.GetComponent<EventAlertViewController>();
		eventAlert.presentingHandler = this;
		eventAlert.PrepareNotification(aNotification);
		eventAlert.PresentNotification();
	}
	
	public void DidDismissCurrentNotification() 
	{
		_notificationIsVisible = false;
	}
	
	public string GetCurrentIID() 
	{
		return _token;
	}
	
	// method will accept that the server has read a notification for user, so the server doesn't ressend
	public void MarkNotificationsRead(string aToken) 
	{
		_apiClient.markNotificationsRead(aToken, this);
		
	}
	
	/// <summary>
	/// Target of the ApiClient calls made with this handler. A false response or an exception is
	/// only logged, with no retry.
	/// </summary>
	public void ApiRequestCallback(bool response, string method)
	{
		if (!response)
		{
			Debug.LogError("Push notification system returned false");
			return;
		}

		Debug.Log("Push server returned success");
			
	}
	
	public void ApiRequestException(Exception ex, string method) 
	{
		Debug.LogError("push server threw exception: " + ex);
	}
}
