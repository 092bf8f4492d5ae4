/*
 * Fills a shop detail panel for one item and turns the button press into a message to a delegate
 * object. SetItem stores the item, rebuilds the preview (a posed character for headgear, eye,
 * mouth and tint items, a vehicle for paint, rim, tyre, theme and unknown items), then sets
 * labels, prices, currency icons, colours and panels according to the item's unlock status.
 * ButtonPressed reads the stored item and sends ApplyEntry for owned items or PurchaseEntry for
 * unlocked and soft-locked ones, so SetItem and an action delegate are needed before a press.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Item;
using Jalrivik.Belberen.Player;

public class ShopDetailPanelController : MonoBehaviour
{
	public Text itemName;
	public Text itemDescription;
	public Text itemUnlockRequirement;
	public Text hardLockItemUnlockRequirement;
	public Text frameItemName;
	public Text itemPrice;
	public Text itemPriceLabel;
	public Text earlyUnlockPrice;
	public Text earlyUnlockPriceLabel;
	public Text stateLabel;
	public Image currencyIcon;
	public Image earlyUnlockCurrencyIcon;
	public Text actionButtonText;
	public Button actionButton;
	public Image backgroundImage;
	public GameObject actionDelegate;
	public GameObject avatarSlot;
	public GameObject infoPanel;
	public GameObject hardlockPanel;
	public Sprite softCurrencyIcon;
	public Sprite hardCurrencyIcon;

	/// <summary>
	/// Item last passed to SetItem; ButtonPressed decides its message from this item's status.
	/// </summary>
	private Item currentItem;
	private GameObject itemObject;
	/// <summary>
	/// Preview object built for the current item, destroyed when the next item is set.
	/// </summary>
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
			// Removes the previous preview; if the new item's class matches neither branch below,
			// no new preview is built.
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
				avatar = builder.BuildPoseBelberenForPlayer(localPlayer, avatarSlot, anItem, 1f);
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

		itemName.text = anItem.Name;
		if (frameItemName != null)
		{
			frameItemName.text = anItem.Name;
		}
		itemDescription.text = anItem.Description;
		// Hides the description's parent container when the description is null or empty.
		itemDescription.transform.parent.gameObject.SetActive(anItem.Description != null && anItem.Description.Length > 0);

		// The same panel is reused across SetItem calls, so each case resets the labels, colours
		// and icons other cases change; a status outside these four leaves the previous values
		// showing.
		switch (anItem.UnlockStatus)
		{
			case UnlockStatus.OWNED:

				//Special case for consumables
				if (anItem.Consumable && !anItem.Equipped)
				{
					stateLabel.text = String.Empty;
					stateLabel.color = defaultColor;

					itemPriceLabel.text = "PRICE: ";
					itemPrice.color = defaultColor;
					// The price label always takes the price's colour so both read as one unit.
					itemPriceLabel.color = itemPrice.color;

					// Hard price wins over soft: Hard 5 and Soft 100 shows "5" with the hard icon;
					// both 0 shows a greyed "FREE" with no icon.
					if (anItem.HardConsumablePrice > 0)
					{
						itemPrice.text = String.Empty + anItem.HardConsumablePrice;
						currencyIcon.sprite = hardCurrencyIcon;
						currencyIcon.gameObject.SetActive(true);
					}
					else if (anItem.SoftConsumablePrice > 0)
					{
						itemPrice.text = String.Empty + anItem.SoftConsumablePrice;
						currencyIcon.sprite = softCurrencyIcon;
						currencyIcon.gameObject.SetActive(true);
					}
					else
					{
						itemPrice.text = "FREE";
						currencyIcon.gameObject.SetActive(false);
						itemPrice.color = greyedColor;
						itemPriceLabel.color = itemPrice.color;
					}

					// Reset to white because the locked states grey the icon.
					currencyIcon.color = Color.white;

					actionButtonText.text = "APPLY";
					actionButton.interactable = true;

					itemUnlockRequirement.text = String.Empty;

					earlyUnlockPrice.gameObject.SetActive(false);
					earlyUnlockPriceLabel.gameObject.SetActive(true);
					earlyUnlockPriceLabel.text = "Consumable";
					earlyUnlockCurrencyIcon.gameObject.SetActive(false);

					hardlockPanel.SetActive(false);

					if (infoPanel != null)
					{
						infoPanel.SetActive(true);
					}
				}
				else
				{
					stateLabel.text = anItem.Equipped ? "You're using this" : "You own this";
					stateLabel.color = anItem.Equipped ? equippedColor : greyedColor;

					itemPrice.text = String.Empty;
					itemPriceLabel.text = String.Empty;
					itemPriceLabel.color = itemPrice.color;

					actionButtonText.text = anItem.Equipped ? "EQUIPPED" : "EQUIP";
					// An equipped item cannot be equipped again, so the button is disabled.
					actionButton.interactable = !anItem.Equipped;

					itemUnlockRequirement.text = String.Empty;
					currencyIcon.color = Color.white;
					currencyIcon.gameObject.SetActive(false);
					earlyUnlockPrice.gameObject.SetActive(false);
					earlyUnlockPriceLabel.gameObject.SetActive(false);
					earlyUnlockCurrencyIcon.gameObject.SetActive(false);

					hardlockPanel.SetActive(false);

					if (infoPanel != null)
					{
						infoPanel.SetActive(true);
					}

				}
				break;
			case UnlockStatus.UNLOCKED:
				stateLabel.text = String.Empty;
				itemUnlockRequirement.text = String.Empty;

				actionButtonText.text = "PURCHASE";
				actionButton.interactable = true;
				currencyIcon.color = Color.white;
				earlyUnlockPrice.gameObject.SetActive(false);
				earlyUnlockPriceLabel.gameObject.SetActive(false);
				earlyUnlockCurrencyIcon.gameObject.SetActive(false);

				hardlockPanel.SetActive(false);

				itemPriceLabel.text = "PRICE:";

				if (infoPanel != null)
				{
					infoPanel.SetActive(true);
				}


				// Standard items show the soft price, premium items the hard price, award items
				// the hard price when above 0 and otherwise the soft price; any other store class
				// shows no price and no icon.
				if (anItem.StoreClass == StoreClass.STANDARD_ITEM_CLASS)
				{
					itemPrice.text = String.Empty + anItem.SoftPrice;
					itemPrice.color = defaultColor;
					itemPriceLabel.color = itemPrice.color;
					currencyIcon.sprite = softCurrencyIcon;
					currencyIcon.gameObject.SetActive(true);
				}
				else if (anItem.StoreClass == StoreClass.PREMIUM_ITEM_CLASS)
				{
					itemPrice.text = String.Empty + anItem.HardPrice;
					itemPrice.color = defaultColor;
					itemPriceLabel.color = itemPrice.color;
					currencyIcon.sprite = hardCurrencyIcon;
					currencyIcon.gameObject.SetActive(true);
				}
				else if (anItem.StoreClass == StoreClass.AWARD_ITEM_CLASS)
				{

					if (anItem.HardPrice > 0)
					{
						itemPrice.text = String.Empty + anItem.HardPrice;
						itemPrice.color = defaultColor;
						itemPriceLabel.color = itemPrice.color;
						currencyIcon.sprite = hardCurrencyIcon;
						currencyIcon.gameObject.SetActive(true);
					}
					else
					{
						itemPrice.text = String.Empty + anItem.SoftPrice;
						itemPrice.color = defaultColor;
						itemPriceLabel.color = itemPrice.color;
						currencyIcon.sprite = softCurrencyIcon;
						currencyIcon.gameObject.SetActive(true);
					}
				}
				else
				{
					// Price colour is not set here, so it keeps whatever the previous item left.
					itemPrice.text = String.Empty;
					currencyIcon.gameObject.SetActive(false);
				}

 
				break;
			case UnlockStatus.SOFT_LOCKED:
				stateLabel.text = String.Empty;
				// Soft-locked items stay purchasable: the soft price is greyed while the hard
				// early-unlock price is shown in the default colour.
				itemUnlockRequirement.text = "Unlocks at level " + anItem.UnlockLevel;
				actionButtonText.text = "PURCHASE";
				actionButton.interactable = true;
				earlyUnlockPrice.gameObject.SetActive(true);
				earlyUnlockPriceLabel.gameObject.SetActive(true);
				earlyUnlockCurrencyIcon.gameObject.SetActive(true);
				currencyIcon.gameObject.SetActive(true);

				hardlockPanel.SetActive(false);

				itemPriceLabel.text = "Price:";

				if (infoPanel != null)
				{
					infoPanel.SetActive(true);
				}

				itemPrice.text = String.Empty + anItem.SoftPrice;
				itemPrice.color = greyedColor;
				itemPriceLabel.color = itemPrice.color;
				currencyIcon.sprite = softCurrencyIcon;
				currencyIcon.color = greyedColor;

				earlyUnlockPrice.text = String.Empty + anItem.HardPrice;
				earlyUnlockPrice.color = defaultColor;
				earlyUnlockPriceLabel.color = earlyUnlockPrice.color;
				earlyUnlockCurrencyIcon.sprite = hardCurrencyIcon;
				break;
			case UnlockStatus.HARD_LOCKED:
				itemPriceLabel.text = "PRICE:";

				stateLabel.text = String.Empty;
				itemUnlockRequirement.text = "Unlocks at level " + anItem.UnlockLevel;
				// Shows the hard price when above 0, otherwise the soft price, e.g. Hard 0 and
				// Soft 250 gives "250"; the icon below follows the same test.
				itemPrice.text = String.Empty + (anItem.HardPrice > 0 ? anItem.HardPrice : anItem.SoftPrice);

				itemPrice.color = greyedColor;
				itemPriceLabel.color = itemPrice.color;

				actionButtonText.text = "PURCHASE";
				// Hard-locked items cannot be bought; ButtonPressed also sends nothing for this
				// status.
				actionButton.interactable = false;
				currencyIcon.color = greyedColor;
				currencyIcon.sprite = anItem.HardPrice > 0 ? hardCurrencyIcon : softCurrencyIcon;
				currencyIcon.gameObject.SetActive(true);
				earlyUnlockPrice.gameObject.SetActive(false);
				earlyUnlockPriceLabel.gameObject.SetActive(false);
				earlyUnlockCurrencyIcon.gameObject.SetActive(false);

				// The hard-lock panel replaces the info panel for this status.
				hardlockPanel.SetActive(true);
				if (hardLockItemUnlockRequirement != null)
				{
					hardLockItemUnlockRequirement.text = "Unlocks at level " + anItem.UnlockLevel;
				}

				if (infoPanel != null)
				{
					infoPanel.SetActive(false);
				}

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
		// SendMessage is used without DontRequireReceiver, so Unity logs an error if the delegate
		// has no matching method.
		switch (currentItem.UnlockStatus)
		{
			case UnlockStatus.OWNED:
				// Sent for every owned item, though the button is disabled for equipped ones.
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
