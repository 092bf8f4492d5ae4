using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Item;

// Generic class for loading items
public class ShopListPopulator : MonoBehaviour {

    /// <summary>
    /// The state label.
    /// </summary>
	public Text stateLabel;

    /// <summary>
    /// The loading indicator.
    /// </summary>
	public GameObject loadingIndicator;

	/// <summary>
    /// The item class.
    /// Set this in the editor because the item panels can be reused.
    /// </summary>
	public ItemClass itemClass;

    /// <summary>
    /// The item list panel.
    /// </summary>
	public GameObject itemListPanel;

    /// <summary>
    /// The viewport rect.
    /// </summary>
	public RectTransform viewportRect;

    /// <summary>
    /// The grid layout.
    /// </summary>
	public GridLayoutGroup gridLayout;

    /// <summary>
    /// The item selector delegate.
    /// </summary>
	private GameObject itemSelectorDelegate;

    /// <summary>
    /// The API client.
    /// </summary>
	private ApiClient apiClient;

    /// <summary>
    /// The game data.
    /// </summary>
	private GameData gameData;
    
    /// <summary>
    /// The cells.
    /// </summary>
	private List<GameObject> cells;
	
	// Delegations -----------------------------------------------
    /// <summary>
    /// Awake this instance.
    /// </summary>
    void Awake()
	{
		// Shared objects are fetched in Awake so ReloadData works even when it is called before
		// Start.
		gameData = GameData.SharedData();
		apiClient = ApiClient.SharedClient(null);
	}

    /// <summary>
    /// Start this instance.
    /// </summary>
	void Start()
	{
		// Calculate grid cell size
		Vector2 screenBounds 	= GetComponent<RectTransform>().rect.size;
		// Two cells per row: each cell is half the panel width minus twice the spacing. For a
		// width of 600 that is 300 - 20 = 280 on a side.
		int cellSize			= Mathf.FloorToInt(screenBounds.x * 0.5f);
		int spacing				= 10;
		
		gridLayout.cellSize 		= new Vector2(cellSize-(spacing*2), cellSize-(spacing*2));
		gridLayout.spacing			= new Vector2(spacing, spacing);
		
		// The loading state is shown before any request; PopulateWithItemList hides it when a
		// result arrives.
		loadingIndicator.SetActive(true);
		SetStateLabelText("Loading items..");
	}

    /// <summary>
    /// Sets the state label text.
    /// </summary>
    /// <param name="aString">A string.</param>
	private void SetStateLabelText(string aString)
	{
		
		// A null or empty string hides the label completely, not just its text.
		if(aString == null || aString.Length == 0) {
			stateLabel.text = string.Empty;
			stateLabel.gameObject.SetActive(false);
		} else {
			stateLabel.text = aString;
			stateLabel.gameObject.SetActive(true);
		}
		
	}

	// Load a new item list
	private void UpdateListForItemClass(ItemClass anItemClass)
	{
		// The result arrives later through ApiRequestCallback on this component.
		apiClient.getItems(anItemClass, gameData.localPlayer, this);
	}


    /// <summary>
    /// Reloads the data.
    /// </summary>
    public void ReloadData(){
		UpdateListForItemClass(itemClass);
	}

    /// <summary>
    /// Sets the delegate.
    /// </summary>
    /// <param name="aDelegate">A delegate.</param>
	public void SetDelegate(GameObject aDelegate)
	{
		itemSelectorDelegate = aDelegate;
	}

	// Create a cell for each item, add to inventory list
	private void PopulateWithItemList(List<Item> itemList)
	{
		loadingIndicator.SetActive(false);

		// An empty or failed result leaves the existing cells in place and shows only the retry
		// message.
		if(itemList == null || itemList.Count == 0) {
			SetStateLabelText("No items could be loaded at the moment,\nPlease try again!");
			return;
		} else {
			SetStateLabelText(null);
		}


		// Old cells are destroyed before the new list is built, so a reload never stacks duplicate
		// panels.
		if(cells == null) {
			cells = new List<GameObject>();
		} else {
			foreach(GameObject go in cells) {
				Destroy(go);
			}
			cells.RemoveRange(0, cells.Count);
		}

		// Make sure the layout components are enabled
		GridLayoutGroup[] grids = GetComponentsInChildren<GridLayoutGroup>();
		ContentSizeFitter[] sizeFitters = GetComponentsInChildren<ContentSizeFitter>();

		// Only the first grid and size fitter found among the children get enabled; this throws if
		// none exists.
		grids[0].enabled = true;
		sizeFitters[0].enabled = true;

		foreach(Item anItem in itemList)
		{

			GameObject newObject									= GameObject.Instantiate(Resources.Load<GameObject>("GUI/Shop/ItemPanel")); 
			newObject.transform.SetParent(itemListPanel.transform);
			newObject.transform.localScale							= Vector3.one;
			
			ItemPanel newPanel 										= newObject.GetComponent<ItemPanel>();
			newPanel.SetItem(anItem);									
			// Clicks from every cell come back to this populator, which manages the selection.
			newPanel.SetClickDelegate(gameObject);
			
			cells.Add(newObject);

		}
	}

    /// <summary>
    /// Selects the equipped item.
    /// </summary>
	public void SelectEquippedItem()
	{
		// Selects only the first equipped item it finds; if nothing is equipped, nothing is
		// selected and the delegate is not told.
		foreach(GameObject go in cells) {
			Item anItem= go.GetComponent<ItemPanel>().GetItem();
			if(anItem.Equipped) {
				ClickedItemPanel(anItem);
				return;
			}
		}
	}


	// CALLBACK
    /// <summary>
    /// Callback for the click event
    /// </summary>
    /// <param name="anItem">An item.</param>
	public void ClickedItemPanel(Item anItem)
	{
		// Tell the parent that our item was clicked
		itemSelectorDelegate.SendMessage("SelectedItem", anItem, SendMessageOptions.DontRequireReceiver);
		
		foreach(GameObject go in cells) {
			ItemPanel cell = go.GetComponent<ItemPanel>();
			// Items are matched by Id, so exactly the cells with the same Id stay selected.
			cell.SetSelected(cell.GetItem().Id.Equals(anItem.Id));
		}
	}

	// API Callbacks
    /// <summary>
    /// Handle fetch callback
    /// </summary>
    /// <param name="items">Items.</param>
    /// <param name="method">Method.</param>
	public void ApiRequestCallback(List<Item> items, string method)
	{
		// Populate the inventory list
		PopulateWithItemList(items);
		// The delegate is told even when the list is empty or null.
		itemSelectorDelegate.SendMessage("UpdatedItems", items, SendMessageOptions.DontRequireReceiver);
	}

}
