/*
 * Builds a grid of tyre panels for one item class. Start sizes the grid cells from this panel's
 * width and calls ReloadData, which asks the shared ApiClient for the local player's items and
 * passes this component along. ApiRequestCallback sorts the returned list, rebuilds one panel per
 * item and forwards the list to the delegate. Clicks come back through ClickedItemPanel, which
 * marks the clicked item as equipped and the rest as not equipped.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Jalrivik.Api;
using Jalrivik.Belberen.Player;
using Jalrivik.Belberen.Item;

public class TyreListPopulator : MonoBehaviour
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
	
	void Start() 
	{
		gameData = GameData.SharedData();
		apiClient = ApiClient.SharedClient();
		
		gridLayout = this.itemListPanel.GetComponent<GridLayoutGroup>();
		
		Vector2 listPanelSize = this.GetComponent<RectTransform>().rect.size;
		// This gives about four cells across: a 500-wide panel gives 120, padding floor(2.4) = 2,
		// so cells are 116 by 116 with a spacing of 2.
		int cellWidthAndHeight = Mathf.FloorToInt(listPanelSize.x * 0.24f);
		int cellPadding = Mathf.FloorToInt(cellWidthAndHeight * 0.02f);
		
		cellSize = new Vector2(cellWidthAndHeight-(cellPadding*2), cellWidthAndHeight-(cellPadding*2));
		this.cellPadding = cellPadding;
		
		gridLayout.cellSize = cellSize;
		gridLayout.spacing = new Vector2(cellPadding, cellPadding);
		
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
				// Destroy takes effect at the end of the frame, so the old panels stay in the grid
				// until then.
				Destroy(cell);
			}
			
			cells.RemoveRange(0, cells.Count);
		}
		
		foreach(Item item in itemList)
    	{
			GameObject aItemPanel = Instantiate(Resources.Load<GameObject>("GUI/Shop/TyrePanel"));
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
		foreach(GameObject cell in cells)
		{
			ItemPanel itemPanel = cell.GetComponent<ItemPanel>();
			Item item = itemPanel.GetItem();
			
			if(anItem.Id.Equals(item.Id))
			{
				// The clicked instance replaces the panel's stored item, and every other panel is
				// set again with Equipped cleared.
				anItem.Equipped = true;
				itemPanel.SetItem(anItem);
			}
			else
			{
				item.Equipped = false;
				itemPanel.SetItem(item);
			}
		}
		
		if(this.itemSelectorDelegate != null)
		{
			this.itemSelectorDelegate.SendMessage("SelectedItem", anItem);
		}
	}
	
	
	public void ApiRequestCallback(List<Item>items, string method)
	{
		// The list is sorted in place, so the delegate receives the items in the same order the
		// panels show.
		ItemComparer ic = new ItemComparer();
		items.Sort(ic);
	
		PopulateWithItemList(items);
		
		if(this.itemSelectorDelegate != null)
		{
			this.itemSelectorDelegate.SendMessage("UpdatedItems", items);
		}
	}
}
