/*
 * Builds a grid of vehicle panels for one item class from a single prefab loaded in Start.
 * ReloadData asks the shared ApiClient for the local player's items, passing this component along.
 * ApiRequestCallback rebuilds panels for the unlocked items only and then forwards the full list
 * to the delegate. Clicks are passed straight on to the delegate as SelectedItem.
 */
using UnityEngine;
using System.Collections.Generic;
using Thrift.Protocol;	
using UnityEngine.UI;
using Jalrivik.Api;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Item;

public class VehiclePickerListPopulator : MonoBehaviour
{
	public ItemClass itemClass;
	public GameObject itemListPanel;
	
	private GameObject itemSelectorDelegate;
	private const int cols = 2;
	
	private ApiClient apiClient;
	private GameData gameData;
	private List<GameObject> cells;
	private GridLayoutGroup gridLayout;
	
	private Vector2 cellSize;
	private int cellPadding;
	
	private GameObject ItemPanelPrefab;
	
	void Start() 
	{
		gameData = GameData.SharedData();
		apiClient = ApiClient.SharedClient();
		
		gridLayout = this.itemListPanel.GetComponent<GridLayoutGroup>();
		
		Vector2 listPanelSize = this.GetComponent<RectTransform>().rect.size;
		// This gives two cells across: a 500-wide panel gives 250, padding floor(5) = 5, so cells
		// are 240 by 240 with a spacing of 5.
		int cellWidthAndHeight = Mathf.FloorToInt(listPanelSize.x * 0.50f);
		int cellPadding = Mathf.FloorToInt(cellWidthAndHeight * 0.02f);
		
		cellSize = new Vector2(cellWidthAndHeight-(cellPadding*2), cellWidthAndHeight-(cellPadding*2));
		this.cellPadding = cellPadding;
		
		gridLayout.cellSize = cellSize;
		gridLayout.spacing = new Vector2(cellPadding, cellPadding);
		
		ItemPanelPrefab = Resources.Load<GameObject>("GUI/Shop/ItemPanel");
		
		ReloadData();
	}
	
	private void UpdateListForItemClass(ItemClass itemClass)
	{
		apiClient.getItems(itemClass, gameData.localPlayer, this);
	}
	
	public void ReloadData()
	{
		UpdateListForItemClass(itemClass);
	}
	
	public void SetDelegate(GameObject aDelegate)
	{
		this.itemSelectorDelegate = aDelegate;
	}
	
	private void PopulateWithItemList(List<Item>itemList)
	{
		
		if(itemList == null)
        {
            return;
        }
		
		if(cells == null)
		{
			cells = new List<GameObject>();
		}
		else
		{
			foreach (GameObject cell in cells)
			{
				Destroy(cell);
			}
			
			cells.RemoveRange(0, cells.Count);
		}
		
		foreach(Item item in itemList)
    	{
			
			// Null items and items whose UnlockStatus is HARD_LOCKED, SOFT_LOCKED or IAP_LOCKED
			// get no panel.
			if(item == null || 
			   item.UnlockStatus == UnlockStatus.HARD_LOCKED || 
			   item.UnlockStatus == UnlockStatus.SOFT_LOCKED ||
			   item.UnlockStatus == UnlockStatus.IAP_LOCKED)
			{
				continue;
			}
			
			// Prices are cleared on the item objects themselves, so the list later sent to the
			// delegate carries zero prices for every item that is shown.
			item.HardPrice = 0;
			item.SoftPrice = 0;	
			
			GameObject aItemPanel = Instantiate(ItemPanelPrefab);
			aItemPanel.transform.SetParent(itemListPanel.transform);
			aItemPanel.transform.localScale = Vector3.one;
			
			ItemPanel itemPanel = aItemPanel.GetComponent<ItemPanel>();
			itemPanel.SetItem(item);
			itemPanel.SetClickDelegate(this.gameObject);
			
			cells.Add(aItemPanel);
    	}
	}
	
	public void ClickedItemPanel(Item anItem)
	{
		if(this.itemSelectorDelegate != null)
		{
			this.itemSelectorDelegate.SendMessage("SelectedItem", anItem);
		}
	}
	
	
	public void ApiRequestCallback(List<Item>items, string method)
	{	
		// The delegate receives the unfiltered list, locked items included, in the order it was
		// received.
		PopulateWithItemList(items);
		
		if(this.itemSelectorDelegate != null)
		{
			this.itemSelectorDelegate.SendMessage("UpdatedItems", items);
		}
	}
}
