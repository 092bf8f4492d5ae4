/*
 * Shows one item in a vehicle picker and reports the player's choice to a delegate object. SetItem
 * always builds a vehicle preview regardless of item class, then sets the name, description, state
 * label and button by unlock status; only owned and unlocked items get an enabled button.
 * ButtonPressed disables the button, then sends ApplyEntry for owned items or PurchaseItem for
 * unlocked ones.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Item;
using Jalrivik.Belberen.Player;

public class VehiclePickerDetailPanelController : MonoBehaviour
{
	public Text itemName;
	public Text itemDescription;
	public Text stateLabel;
	public Text actionButtonText;
	public Button actionButton;
	public Image backgroundImage;
	public GameObject actionDelegate;
	public GameObject avatarSlot;
	public GameObject infoPanel;

	private Item currentItem;
	private GameObject itemObject;
	private GameObject avatar;

	public Color greyedColor;
	public Color equippedColor;
	public Color defaultColor;

	/*
	Get the shop item
	*/
	public Item GetItem()
	{
		return currentItem;
	}

	private void UpdateStateLabel(string text, Color color)
	{
		if (stateLabel != null)
		{
			stateLabel.text = text;
			stateLabel.color = color;
		}

	}

	/*
	Set the shop item
	*/
	public void SetItem(Item anItem)
	{
		currentItem = anItem;
		Player localPlayer = GameData.SharedData().localPlayer;

		if (avatar != null)
		{
			// Removes the previous preview before the new vehicle is built.
			GameObject.Destroy(avatar);
		}

		if (avatarSlot != null)
		{
			AvatarBuilder builder = new AvatarBuilder();
			avatar = builder.BuildVehicleForPlayer(localPlayer, avatarSlot, anItem);
		}

		itemName.text = anItem.Name;

		itemDescription.text = anItem.Description;
		// Hides the description's parent container when the description is null or empty.
		itemDescription.transform.parent.gameObject.SetActive(anItem.Description != null && anItem.Description.Length > 0);

		switch (anItem.UnlockStatus)
		{
			case UnlockStatus.OWNED:
				stateLabel.text = anItem.Equipped ? "You're using this" : "You own this";
				stateLabel.color = anItem.Equipped ? equippedColor : greyedColor;

				actionButtonText.text = anItem.Equipped ? "EQUIPPED" : "EQUIP";
				// An equipped vehicle cannot be picked again, so its button is disabled.
				actionButton.interactable = !anItem.Equipped;

				if (infoPanel != null) 
				{
					infoPanel.SetActive(true);
				}
				break;
			case UnlockStatus.UNLOCKED:
				stateLabel.text = String.Empty;

				actionButtonText.text = "PICK THIS";
				actionButton.interactable = true;

				if (infoPanel != null) 
				{
					infoPanel.SetActive(true);
				}
				break;
			// Soft-locked, hard-locked and any other status get an empty, disabled button and a
			// hidden info panel.
			default:
				stateLabel.text = String.Empty;
				actionButtonText.text = String.Empty;
				actionButton.interactable = false;

				if (infoPanel != null) 
				{
					infoPanel.SetActive(false);
				}
				break;
		}
	}

	/*
	Set the GameObject to claim responsibility for actions.
	*/
	public void SetActionDelegate(GameObject aDelegate)
	{
		actionDelegate = aDelegate;
	}

	/**
	Handle entry action
	*/
	public void ButtonPressed()
	{
		// Disabled before sending so repeated taps do not resend; only a later SetItem re-enables
		// it, and other statuses send nothing.
		actionButton.interactable = false;

		switch (currentItem.UnlockStatus)
		{
			case UnlockStatus.OWNED:
				actionDelegate.SendMessage("ApplyEntry", currentItem);
				break;
			case UnlockStatus.UNLOCKED:
				// Unlike the shop panels, unlocked items send PurchaseItem, so the delegate needs
				// a method of that name.
				actionDelegate.SendMessage("PurchaseItem", currentItem);
				break;
		}
	}
}
