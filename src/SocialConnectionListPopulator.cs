using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Jalrivik.Belberen.Player;

// Handles the requests and events for loading social connect lists
// To use: Add all the necessary UI elements and attach callbacks
public class SocialConnectionListPopulator : MonoBehaviour {

    /// <summary>
    /// The grid layout.
    /// </summary>
	public GridLayoutGroup gridLayout;

    /// <summary>
    /// The list panel. For universal prefabbing of the cell background
    /// </summary>
	public GameObject socialConnectionListPanel;

    /// <summary>
    /// Status field
    /// </summary>
	public Text stateLabel;

    /// <summary>
    /// Indicator while the list is loading
    /// </summary>
	public GameObject loadingIndicator;

    /// <summary>
    /// Delegate for callbacks of SelectedSocialConnection, AcceptSocialConnection, 
    /// DenySocialConnection and UpdatedSocialConnectionList. Dependent on what methods are implemented by which
    /// delegate and how it behaves.
    /// </summary>
	private GameObject socialConnectionSelectorDelegate;

    /// <summary>
    /// The API client.
    /// </summary>
	private ApiClient apiClient;

    /// <summary>
    /// The game data.
    /// </summary>
	private GameData gameData;
    
    /// <summary>
    /// Cache for the cells
    /// </summary>
	private List<GameObject> cells;
	
    /// <summary>
    /// Sets up the grid and requests the social connections
    /// </summary>
	void Start()
	{
		gameData = GameData.SharedData();
		apiClient = ApiClient.SharedClient(null);

		// The list is created here, so a callback arriving before Start would find it null.
		cells = new List<GameObject>();

		float width 		= socialConnectionListPanel.GetComponent<RectTransform>().rect.width;
		// Cells fill the panel width at a 4:1 aspect, so a width of 800 gives 800 × 200 cells.
		float height		= width / 4;

		gridLayout.cellSize = new Vector2(width, height);
		
		RefreshData();
	}


    /// <summary>
    /// Sets the state label text.
    /// </summary>
    /// <param name="aString">A string.</param>
	private void SetStateLabelText(string aString)
	{
		if(aString != null && aString.Length > 0) {
			stateLabel.text = aString;
			stateLabel.gameObject.SetActive(true);
		} else {
			stateLabel.text = string.Empty;
			stateLabel.gameObject.SetActive(false);
		}

	}

    /// <summary>
    /// Fetch social connections, where we are connected in a friend and pending friend context for the local player
    /// </summary>
    public void RefreshData(){
		// Sends the request before turning on the loading state; this assumes the callback does
		// not arrive within the call, or it would be hidden again by the loading message.
		apiClient.GetSocialConnections(gameData.localPlayer, this);
		
		loadingIndicator.SetActive(true);
		SetStateLabelText("Loading friends..");
	}

	// API Callbacks
    /// <summary>
    /// Handle fetch callback
    /// </summary>
    /// <param name="connections">connections</param>
    /// <param name="method">Method.</param>
	public void ApiRequestCallback(SocialConnections connections, string method)
	{
		PopulateWithSocialConnections(connections);
	}
	
    /// <summary>
    /// Sets the delegate.
    /// </summary>
    /// <param name="aDelegate">A delegate.</param>
	public void SetDelegate(GameObject aDelegate)
	{
		socialConnectionSelectorDelegate = aDelegate;
	}

	// Create a cell for each connection, add to the list
	private void PopulateWithSocialConnections(SocialConnections connections)
	{

		// Old cells are destroyed before the empty check, so an empty result clears the list
		// rather than leaving stale rows.
		foreach (GameObject cell in cells){
			Destroy(cell);
		}
		 
		// Clean empty list, give feedback
		if(connections.Connections.Count == 0) {
			
			SetStateLabelText("Oh, no!\nWhere is everyone?"); 
			loadingIndicator.SetActive(false);
		} else { 
			SetStateLabelText(null);
			loadingIndicator.SetActive(false);
		}
		
		cells.RemoveRange(0, cells.Count);

		// Dynamically spawn a list of cells
		foreach(PlayerConnection friendConnection in connections.Connections)
		{
			
			GameObject listItemPanel 						= GameObject.Instantiate(Resources.Load<GameObject>("GUI/FriendSelector/SocialConnectionCell")); 
			listItemPanel.transform.SetParent(socialConnectionListPanel.transform);
			listItemPanel.transform.localScale				= Vector3.one;
			
			SocialConnectionCell cell 						= listItemPanel.GetComponent<SocialConnectionCell>();
			cell.setPlayerConnection(friendConnection);
			// Cell button events come back here and are passed on to the selector delegate under
			// new message names.
			cell.setClickDelegate(gameObject);
			
			cells.Add(listItemPanel);
			
		}

		// Sent after the cells exist, even when the list is empty.
		socialConnectionSelectorDelegate.SendMessage("UpdatedSocialConnectionList", connections, SendMessageOptions.DontRequireReceiver);
	}

	// Delegation
    /// <summary>
    /// Delegations the accept friend connection.
    /// </summary>
    /// <param name="aConnection">A connection.</param>
    public void AcceptFriendConnection(PlayerConnection aConnection) {
		// Renames the cell message to AcceptSocialConnection for the outer delegate; it fails if
		// SetDelegate was never called.
		socialConnectionSelectorDelegate.SendMessage("AcceptSocialConnection", aConnection, SendMessageOptions.DontRequireReceiver);
	}

    /// <summary>
    /// Delegations the deny friend connection.
    /// </summary>
    /// <param name="aConnection">A connection.</param>
    public void DenyFriendConnection(PlayerConnection aConnection) {
		socialConnectionSelectorDelegate.SendMessage("DenySocialConnection", aConnection, SendMessageOptions.DontRequireReceiver);
	}

    /// <summary>
    /// Callback for the click event
    /// </summary>
    /// <param name="aConnection">a PlayerConnection.</param>
    public void ClickedSocialConnectionCell(PlayerConnection aConnection) {
		// Tell the parent that our item was clicked
		socialConnectionSelectorDelegate.SendMessage("SelectedSocialConnection", aConnection, SendMessageOptions.DontRequireReceiver);
	}


}
