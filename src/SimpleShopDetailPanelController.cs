/*
 * Reduced shop detail panel that only sets the action button text and state, plus the preview.
 * SetItem stores the item, replaces the preview (posed character for headgear, eye, mouth and tint
 * items, vehicle for paint, rim, tyre, theme and unknown items) and chooses the button text by
 * unlock status. ButtonPressed sends ApplyEntry for owned items and PurchaseEntry for unlocked or
 * soft-locked ones to the delegate, so an item and a delegate must be set first.
 */
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Item;
using Jalrivik.Belberen.Player;

public class SimpleShopDetailPanelController : MonoBehaviour
{
	public Text actionButtonText;
	public Button actionButton;
	public Image backgroundImage;
	public GameObject actionDelegate;
	public GameObject avatarSlot;
	public Sprite softCurrencyIcon;
	public Sprite hardCurrencyIcon;

	private Item currentItem;
	private GameObject itemObject;
	private GameObject avatar;

	public Color greyedColor;
	public Color equippedColor;
	public Color defaultColor;

	/**
	Get the shop item
	*/
	public Item GetItem()
	{
		return currentItem;
	}

	/**
	Set the shop item
	*/
	public void SetItem(Item anItem)
	{
		currentItem = anItem;
		Player localPlayer = GameData.SharedData().localPlayer;

		if (avatar != null)
		{
			// Removes the previous preview; an item class outside both branches below leaves the
			// slot empty.
			GameObject.Destroy(avatar);
		}

		if (avatarSlot != null)
		{
			AvatarBuilder builder = new AvatarBuilder();
			if (anItem.ItemClass == ItemClass.HEADGEAR ||
			    anItem.ItemClass == ItemClass.HERO_EYE ||
			    anItem.ItemClass == ItemClass.HERO_MOUTH ||
			    anItem.ItemClass == ItemClass.HERO_TINT)
			{
				avatar = builder.BuildPoseBelberenForPlayer(localPlayer, avatarSlot, anItem, 0.75f);
			}
			else if (anItem.ItemClass == ItemClass.PAINT ||
					anItem.ItemClass == ItemClass.RIM ||
					anItem.ItemClass == ItemClass.TYRE ||
					anItem.ItemClass == ItemClass.VEHICLE_THEME ||
					anItem.ItemClass == ItemClass.UNKNOWN)
			{
				avatar = builder.BuildVehicleForPlayer(localPlayer, avatarSlot, anItem);
			}
		}

		// No default case, so an unexpected status keeps the previous button text and state.
		switch (anItem.UnlockStatus)
		{
			case UnlockStatus.OWNED:

				//Special case for consumables
				if (anItem.Consumable && !anItem.Equipped)
				{
					// Owned consumables that are not equipped can be applied again.
					actionButtonText.text = "Apply";

					actionButton.interactable = true;
				}
				else
				{
					actionButtonText.text = anItem.Equipped ? "EQUIPPED" : "EQUIP";

					// Disabled once equipped, since equipping again would change nothing.
					actionButton.interactable = !anItem.Equipped;
				}
				break;

			case UnlockStatus.UNLOCKED:

				actionButtonText.text = "PURCHASE";
				actionButton.interactable = true;

				break;
			case UnlockStatus.SOFT_LOCKED:

				actionButtonText.text = "PURCHASE";
				actionButton.interactable = true;
				break;
			case UnlockStatus.HARD_LOCKED:
				
				actionButtonText.text = "PURCHASE";
				// Hard-locked items show the purchase label but cannot be pressed; ButtonPressed
				// ignores them as well.
				actionButton.interactable = false;

				break;
		}
	}

	/**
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
		// Unity logs an error if the delegate lacks ApplyEntry or PurchaseEntry, as no receiver
		// option is passed.
		switch (currentItem.UnlockStatus)
		{
			case UnlockStatus.OWNED:
				actionDelegate.SendMessage("ApplyEntry", currentItem);
				break;
			case UnlockStatus.UNLOCKED:
				actionDelegate.SendMessage("PurchaseEntry", currentItem);
				break;
			case UnlockStatus.SOFT_LOCKED:
				actionDelegate.SendMessage("PurchaseEntry", currentItem);
				break;
			case UnlockStatus.HARD_LOCKED:
				break;
			default:
				break;
		}
	}
}
