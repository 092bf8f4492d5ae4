using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using Jalrivik.Api;
using Jalrivik.Belberen;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Item;

public class FriendsViewController : MonoBehaviour {
    public Scrollbar preloadingProgressBar;
    public Image preloadingImage;
    public AsyncOperation trackLoader;
	public Text	errorsLabel;
	public PlayerConnectionPanel socialConnectionPanel;
	public SocialConnectionListPopulator socialConnectionListPopulator;
	public GameObject findFriendsPanel;
	public GameObject friendsPanel;

	private Player playerTodelete; // Used when deleting a friend.

	ApiClient _client;
    int friendcount;
    private int consecutiveSelects = 0;
    bool hasSelectedFirstUser;
    void Start () {
		HideErrors ();

		_client = ApiClient.SharedClient(null);

		socialConnectionListPopulator.SetDelegate (this.gameObject);
		socialConnectionPanel.panelDelegate = this.gameObject;

		friendsPanel.gameObject.SetActive (true);
		findFriendsPanel.gameObject.SetActive (false);
        friendcount = 0;
        foreach (PlayerConnection playerConnection in GameData.SharedData().localPlayer.SocialConnections.Connections)
        {
            if (playerConnection.State == PlayerConnectionState.ACCEPTED_PLAYER_CONNECTION_STATE)
            {
                friendcount++;
            }
        }

        EventHandler.SharedEventHandler().FriendsShow(friendcount);

        string presentMethod = (string)NavigationController.SharedController().TopEntry().data;
        if (presentMethod != null)
        {
            if (presentMethod == "presentFriendSearch")
            {
                FindFriendsTapped();
            }
        }
    }

    void Update() {
        if (trackLoader != null) {
            preloadingProgressBar.size = trackLoader.progress;
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
#if !UNITY_EDITOR
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Equals("FriendsScene"))
            {
#endif
                BackButtonPressed();
#if !UNITY_EDITOR
            }
#endif
        }
    }

    public void SetSceneLoadingOperation (AsyncOperation anOperation) {
        trackLoader = anOperation;
    }

    public void BackButtonPressed() {
        string presentMethod = (string)NavigationController.SharedController().TopEntry().data;
        if (presentMethod != null)
        {
            if (presentMethod == "presentFriendSearch")
            {
                bool aShouldPopToMainMenu = true;
                NavigationController.SharedController().PopScene(aShouldPopToMainMenu);
            }
            else if (findFriendsPanel.activeSelf)
            {
                CloseFriendSearchPanel();
            }
            else
            {
                bool aShouldPopToMainMenu = true;
                NavigationController.SharedController().PopScene(aShouldPopToMainMenu);
            }
        }
        else
        {
            if (findFriendsPanel.activeSelf)
            {
                CloseFriendSearchPanel();
            }
            else
            {
                bool aShouldPopToMainMenu = true;
                NavigationController.SharedController().PopScene(aShouldPopToMainMenu);
            }
        }
    }

    public void FindFriendsTapped() {
        EventHandler.SharedEventHandler().FriendsOpenSearchPress(friendcount);
        HideErrors ();
		friendsPanel.gameObject.SetActive (false);
		findFriendsPanel.gameObject.SetActive (true);
		socialConnectionPanel.gameObject.SetActive (false);
	}

	public void CloseFriendSearchPanel() {
		HideErrors ();
		friendsPanel.gameObject.SetActive (true);
		findFriendsPanel.gameObject.SetActive (false);
		socialConnectionPanel.gameObject.SetActive (false);

		socialConnectionListPopulator.RefreshData ();
	}

	public void SelectedSocialConnection(PlayerConnection aFriendConnection) {
        consecutiveSelects++;
        EventHandler.SharedEventHandler().FriendPress(consecutiveSelects);
        HideErrors ();
        string presentMethod = (string)NavigationController.SharedController().TopEntry().data;
        if (presentMethod == null && presentMethod != "presentFriendSearch") {
			socialConnectionPanel.gameObject.SetActive (true);
			socialConnectionPanel.ApplyData (aFriendConnection);
        }
        
    }

    // Select first user if nothing is selected.
	public void UpdatedSocialConnectionList(SocialConnections connections) {
		if (!hasSelectedFirstUser)
		if (connections.Connections != null && connections.Connections.Count > 0) {
			hasSelectedFirstUser = true;
			SelectedSocialConnection (connections.Connections [0]);
		}
	}

    public void AcceptSocialConnection(PlayerConnection aFriendConnection) {
        EventHandler.SharedEventHandler().FriendAccept(consecutiveSelects);
        _client.AddFriend(aFriendConnection.Friend.Id, this);        
	}

    public void DenySocialConnection(PlayerConnection aFriendConnection) {
        EventHandler.SharedEventHandler().FriendDeny(consecutiveSelects);
        DeletedFriend(aFriendConnection.Friend);
	}

    public void DeletedFriend(Player aFriend) {
        EventHandler.SharedEventHandler().FriendRemove(consecutiveSelects);
        playerTodelete = aFriend;

        HideErrors ();
		_client.RemoveFriend(aFriend.Id, this);
	}

    public void ChallengePlayer(Player aFriend) {
        EventHandler.SharedEventHandler().FriendChallenge(consecutiveSelects);
        HideErrors();
		if (aFriend == null) {
			return;
		}

        _client.CreateChallengeAgainstPlayer(aFriend, this);
    }

    private void PreloadRace(Race aRace) {	
		preloadingImage.sprite = Instantiate (Resources.Load<Sprite> ("GUI/TrackPortraits/" + aRace.Track.Name));
		preloadingProgressBar.size = 0;
        preloadingImage.gameObject.SetActive(true);
        preloadingProgressBar.gameObject.SetActive (true);

        // Request that Race scene is loaded.
        NavigationController.SharedController().PlayRace(aRace, this);
    }

    // -- Delegate methods

    /// <summary>
	/// Updateds the player connection.
	/// </summary>
	public void UpdatedPlayerConnection () {
		socialConnectionListPopulator.RefreshData ();
		socialConnectionPanel.gameObject.SetActive (false);
	}

    public void ShowErrorMessage(string aMessage) {
        errorsLabel.enabled = true;
        errorsLabel.text = aMessage;
    }

    public void HideErrors() {
        errorsLabel.text = string.Empty;
        errorsLabel.enabled = false;
    }

    public void ApiRequestException(BadRequestException ex, string method) {
		Debug.Log (ex.Message);
        ShowErrorMessage("An Error occured, please try again");
    }

    public void ApiRequestException(InternalErrorException ex, string method) {
		Debug.Log (ex.Message);
        ShowErrorMessage("An Error occured, please try again");
    }

	public void ApiRequestCallback (PlayerConnectionState state, string method) {
		if (state == PlayerConnectionState.PENDING_PLAYER_CONNECTION_STATE) {
			PlayerConnection rejectedConnection = null;
			List<PlayerConnection> connections = GameData.SharedData ().localPlayer.SocialConnections.Connections;
			foreach (PlayerConnection conn in connections) {
				if (conn.Friend.Id == playerTodelete.Id) {
					rejectedConnection = conn;
				}
			}
			connections.Remove (rejectedConnection);
			rejectedConnection = null;
			playerTodelete = null;

			// We deleted a connection. Reload with response state.
			UpdatedPlayerConnection();
		} else if (state == PlayerConnectionState.ACCEPTED_PLAYER_CONNECTION_STATE) { // Added friend.
			HideErrors ();
			UpdatedPlayerConnection();
		} else if (state == PlayerConnectionState.DELETED_PLAYER_CONNECTION_STATE) { // Removed friend.
			HideErrors ();
			UpdatedPlayerConnection();
		} else {
			ShowErrorMessage ("Could not remove this user");
		}
	}

    public void ApiRequestCallback(Race aRace, string method) {
        // ie. ready to proceed.
        PreloadRace(aRace);
    }
}
