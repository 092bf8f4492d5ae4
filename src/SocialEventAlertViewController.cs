/*
 * Shows incoming friend requests as a list of panels and lets the player accept or reject each
 * one. PrepareNotification takes the local player's connections from GameData and keeps those that
 * are pending and not outgoing. PresentNotification builds the panels 0.1 seconds later. Accepting
 * or rejecting calls the API and changes the local connection list at once, without waiting for
 * the reply, then refilters the list and rebuilds the panels. The view dismisses itself once no
 * requests remain, and OnDestroy informs the presenting handler.
 */
using UnityEngine;
using Jalrivik.Api;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Jalrivik.Belberen.Gameplay;
using Jalrivik.Belberen.Player;

public class SocialEventAlertViewController : MonoBehaviour, InotificationViewController{
    GameObject friendRequestPanel;
    ApiClient apiClient;
    
    public Text speechLabel;
    public Text itemCountLabel;
    public Text titleLabel;
    public Text buttonLabel;

    private List<PlayerConnection> friends;
    public GameObject friendListPanel;
    public GridLayoutGroup gridGroup;
    public RectTransform listRect;

    NavigationController navigationController;
    public TTNotificationHandler presentingHandler;
    float cellWidth;
    private JSONObject buttons;

    void Start() {
        navigationController = NavigationController.SharedController();
        apiClient = ApiClient.SharedClient(null);
        // Loaded once here; PopulateRequests instantiates this prefab for every request.
        friendRequestPanel = Resources.Load<GameObject>("GUI/FriendSelector/FriendRequestPanel");
        UpdateBadge(0);
        // Full-width cells at 24% of the list's height, so about four requests fit; a 500 by 800
        // list gives 500 by 192 cells.
        gridGroup.cellSize = new Vector2(listRect.rect.width, listRect.rect.height*0.24f);
    }

    public void OnDestroy() {
        presentingHandler.DidDismissCurrentNotification();
    }


    #region InotificationViewController
    
    public void PrepareNotification(JSONObject aNotification) {
        
        titleLabel.text = aNotification.GetField("title").str;
        speechLabel.text =  aNotification.GetField("body").str;
        buttons = aNotification.GetField("alertButtons");
        buttonLabel.text = buttons[0].GetField("title").str;
        List<PlayerConnection> connections = GameData.SharedData().localPlayer.SocialConnections.Connections;
        List<PlayerConnection> pendingConnections = new List<PlayerConnection>();
        foreach (var connection in connections) {
            // Only incoming requests that are still pending are listed; requests the player sent,
            // and accepted friendships, are left out.
            if (connection.State == PlayerConnectionState.PENDING_PLAYER_CONNECTION_STATE && !connection.IsOutgoingRequest) {
                pendingConnections.Add(connection);
            }
        }
        SetNotificationData(pendingConnections);
    }

    public void SetNotificationData(object data) {
        friends = data as List<PlayerConnection>;
    }

    public void PresentNotification() {
        // Invoked by name, so this string must match PresentWithDelay.
        Invoke("PresentWithDelay", 0.1f);
    }

    private void PresentWithDelay() {
        PopulateRequests(friends);
    }

    public void ActionButtonTapped(int buttonId) {
        String action = buttons[buttonId].GetField("action").str;
        if (action == null) {
            return;
        }
        switch (action) {
            case "dismiss":
                DismissNotification();
                break;
            default:
                DismissNotification();
                navigationController.PushScene(action);
                break;
        } 
    }

    public void DismissNotification() {
        GameObject.Destroy(gameObject);
    }

    public bool isDisplayed() {
        return true;
    }
    #endregion

    #region Friend request functions
    private void PopulateRequests(List<PlayerConnection> connections) {
        // An empty list destroys the view. Destroy takes effect only at the end of the frame, so
        // the rest of this method still runs.
        if (connections.Count == 0) 
            DismissNotification();
        //Clear old request panels
        if (friendListPanel.transform.childCount > 0) {
            // Destroy is deferred to the end of the frame, so childCount and the child indices
            // stay stable while this loop walks them.
            for (int childCount = 0; childCount <= friendListPanel.transform.childCount-1; childCount++) {
                GameObject.Destroy(friendListPanel.transform.GetChild(childCount).gameObject);
            }
        }
        foreach(PlayerConnection con in connections) {
            GameObject requestPanel = GameObject.Instantiate(friendRequestPanel, Vector3.zero, Quaternion.identity);
            requestPanel.transform.SetParent(friendListPanel.transform);
            requestPanel.transform.localScale = Vector3.one;
            FriendRequestPanel controller = requestPanel.GetComponent<FriendRequestPanel>();
            controller.SetData(con.Friend);
            controller.setClickDelegate(gameObject);
        }
        // The badge shows the number of panels just built.
        UpdateBadge(connections.Count);
    }

    private void UpdateBadge(int Count) {
        if (Count > 0) {
            itemCountLabel.text = Count+string.Empty;
        } else {
            itemCountLabel.text = "0";
        }
    }

    public void acceptFriendRequest(Player aPlayer) {
        // The server call is not awaited; the local connection is marked accepted straight away,
        // so it drops out of the pending list built below.
        apiClient.AddFriend(aPlayer.Id, this);
        List<PlayerConnection> connections = GameData.SharedData().localPlayer.SocialConnections.Connections;
        List<PlayerConnection> pendingConnections = new List<PlayerConnection>();
        foreach(PlayerConnection connection in connections) {
            if (connection.Friend.Id == aPlayer.Id) {
                // Every connection with this friend's ID is marked accepted.
                connection.State = PlayerConnectionState.ACCEPTED_PLAYER_CONNECTION_STATE;
            }
        }
        foreach (var connection in connections) {
            if (connection.State == PlayerConnectionState.PENDING_PLAYER_CONNECTION_STATE && !connection.IsOutgoingRequest) {
                pendingConnections.Add(connection);
            }
        }
        PopulateRequests(pendingConnections);
    }

    public void rejectFriendRequest(Player aPlayer) {
        apiClient.RemoveFriend(aPlayer.Id, this);
        List<PlayerConnection> connections = GameData.SharedData().localPlayer.SocialConnections.Connections;
        int indexToRemove = -1;
        foreach(PlayerConnection connection in connections) {
            if (connection.Friend.Id == aPlayer.Id) {
                // If several connections share the ID, the last one found is the one removed.
                indexToRemove = connections.IndexOf(connection);
            }
        }
        if (indexToRemove > -1) {
            // Removing the connection drops the request from the pending list rebuilt below.
            connections.RemoveAt(indexToRemove);
        }
        List<PlayerConnection> pendingConnections = new List<PlayerConnection>();
        foreach (var connection in connections) {
            if (connection.State == PlayerConnectionState.PENDING_PLAYER_CONNECTION_STATE && !connection.IsOutgoingRequest) {
                pendingConnections.Add(connection);
            }
        }
        PopulateRequests(pendingConnections);
    }

    
    public void ApiRequestCallback(PlayerConnectionState aState, String method) {
        // Only logs; acceptFriendRequest or rejectFriendRequest has already changed the local
        // state.
        if (aState == PlayerConnectionState.ACCEPTED_PLAYER_CONNECTION_STATE) {
            Debug.Log("Friend request accepted!");
        } else {
            Debug.Log("Rejected friend request");
        }
    }

    public void ApiRequestException(InternalErrorException ex, String method) {
        HandleServerErrors(method, ex, "Server error, please try again");
    }

    public void ApiRequestException(BadRequestException ex, String method) {
        HandleServerErrors(method, ex, "Server error, please try again");
    }

    private void HandleServerErrors(string aMethod, Exception anException, string aMessage) {
        // Logs the method name and the exception message.
        Debug.LogError(aMethod+" rasied exception: "+anException.Message);
    }

    #endregion
}
