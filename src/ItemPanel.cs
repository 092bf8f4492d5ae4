/*
 * Fills one shop list cell from an Item and reports clicks on it. SetItem sets the cell's text,
 * frame, currency icon, lock icons and item icon from the item's unlock status, store class and
 * item class. For vehicles it builds a separate object, which the next SetItem call destroys. The
 * owner must call SetClickDelegate before OnClick can run; OnClick passes the current item to that
 * object and marks this cell selected.
 */
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Item;

// Panel in the item list
public class ItemPanel : MonoBehaviour {

	// Main background box
	public Image backgroundImage;

	// Icon background
	public Image itemIconBackground;

	// Icon
	public Image itemIconLayer0;
	/// <summary>
	/// The main item icon layer; several item classes set its sprite or tint, and the end of
	/// SetItem shows it only when it has a sprite.
	/// </summary>
	public Image itemIconLayer1;

	public Image itemCurrencyIcon;

	public Image lockIcon;
	public Image lockOverlay;

	/// <summary>
	/// Shown or hidden by SetSelected; OnClick turns it on, and the owning list turns it off for
	/// other cells.
	/// </summary>
	public GameObject selectedOverlay;

	// Frame
	public Image frame;

	// Labels
	public Text itemName;
	public Text itemPrice;
	public Text itemPriceLabel;
	public Text stateLabel;

	// Currency Icons
	public Sprite hardCurrencyIcon;
	public Sprite softCurrencyIcon;

	// Lock Icons
	public Sprite hardLockIcon;
	public Sprite softLockIcon;

	// Frames
	public Sprite defaultFrame;
	public Sprite equippedFrame;
	public Sprite ownedFrame;
	public Sprite lockedFrame;

	// Price Colors
	public Color ownedPriceColor;
	public Color equippedPriceColor;
	public Color defaultPriceColor;


	/// <summary>
	/// The item last passed to SetItem; it stays null until SetItem runs, and OnClick sends it as
	/// is.
	/// </summary>
	private Item currentItem;
	/// <summary>
	/// Receives the ClickedItemPanel message in OnClick, so it must be set before the cell can be
	/// clicked.
	/// </summary>
	private GameObject clickDelegate;

	/// <summary>
	/// Object built by AvatarBuilder for a vehicle item; it is kept so the next SetItem call can
	/// destroy it.
	/// </summary>
	private GameObject itemObject;
    
	public void SetClickDelegate(GameObject aDelegate) {
		clickDelegate = aDelegate;
	}

	public Item GetItem() {
		return currentItem;
	}

	/// <summary>
	/// Works in three passes: the frame, then text, price and lock state by unlock status, then the
	/// icon by item class, so the icon pass can override the label text.
	/// </summary>
	public void SetItem(Item anItem) {

		currentItem = anItem;

		itemName.text = anItem.Name;

		// Equipped is checked first, so an equipped item gets the equipped frame even if it is
		// hard locked.
		if (anItem.Equipped) {
			frame.sprite = equippedFrame;
		} else if (anItem.UnlockStatus == UnlockStatus.HARD_LOCKED) {
			frame.sprite 	= lockedFrame;
		} else {
			frame.sprite = defaultFrame;
		}

		switch(anItem.UnlockStatus) {
			// --------------OWNED------------
		case UnlockStatus.OWNED:
			// An owned consumable that is not equipped can be bought again, so it shows a price
			// instead of an OWNED or EQUIPPED label.
			if(anItem.Consumable && !anItem.Equipped) {
				stateLabel.text = string.Empty;
				stateLabel.color = defaultPriceColor;
				itemPriceLabel.text = "PRICE: ";

				// Hard price wins when both prices are set; for example, hard 0 and soft 250 shows
				// "250" with the soft currency icon, and both 0 shows "FREE" with no icon.
				if(anItem.HardConsumablePrice > 0) {
					// Adding the number to an empty string turns it into text, so 40 becomes "40".
					itemPrice.text = string.Empty + anItem.HardConsumablePrice;
					itemCurrencyIcon.sprite = hardCurrencyIcon;
					itemCurrencyIcon.gameObject.SetActive(true);
				} else if (anItem.SoftConsumablePrice > 0) {
					itemPrice.text = string.Empty + anItem.SoftConsumablePrice;
					itemCurrencyIcon.sprite = softCurrencyIcon;
					itemCurrencyIcon.gameObject.SetActive(true);
				} else{
					itemPrice.text = "FREE";
					itemCurrencyIcon.gameObject.SetActive(false);
				}

			}else{
				
				if(anItem.Equipped){
					stateLabel.text = "EQUIPPED";
					stateLabel.color = equippedPriceColor;

				}else{
					stateLabel.text = "OWNED";
					stateLabel.color = ownedPriceColor;
				}

				itemPrice.text = string.Empty;
				itemPriceLabel.text = string.Empty;
				itemCurrencyIcon.gameObject.SetActive(false);

			}
			lockIcon.gameObject.SetActive(false);
			lockOverlay.gameObject.SetActive(false);
			break;

			// --------------UNLOCKED------------
		case UnlockStatus.UNLOCKED:

			// Standard items show only the soft price and premium items only the hard price; any
			// other class except award gets a blank price area.
			if(anItem.StoreClass == StoreClass.STANDARD_ITEM_CLASS) {
				var canBuyWithSoftCurrency = anItem.SoftPrice > 0;

				stateLabel.text = string.Empty;
				itemPriceLabel.text = "PRICE: ";
				itemPrice.color = defaultPriceColor;
				itemPrice.text = canBuyWithSoftCurrency ?
								string.Empty + anItem.SoftPrice : "FREE";
				itemCurrencyIcon.sprite = softCurrencyIcon;
				itemCurrencyIcon.gameObject.SetActive(canBuyWithSoftCurrency);

			} else if (anItem.StoreClass == StoreClass.PREMIUM_ITEM_CLASS) {
				var canBuyWithHardCurrency = anItem.HardPrice > 0;

				stateLabel.text = string.Empty;
				itemPrice.text = canBuyWithHardCurrency ?
								string.Empty + anItem.HardPrice : "FREE";
				itemPrice.color = defaultPriceColor;
				itemPriceLabel.text = "Price: ";
				itemCurrencyIcon.sprite = hardCurrencyIcon;
				itemCurrencyIcon.gameObject.SetActive(canBuyWithHardCurrency);
        
			} else if(anItem.StoreClass == StoreClass.AWARD_ITEM_CLASS) {
				stateLabel.text = string.Empty;

				// Award items show the hard price when it is above 0, and otherwise the soft price
				// or "FREE".
				if(anItem.HardPrice > 0){
					var priceCellSetHard = anItem.HardPrice > 0;
					itemPrice.color = defaultPriceColor;
					itemPriceLabel.text = "Price: ";
					itemPrice.text = priceCellSetHard ?
								string.Empty + anItem.HardPrice : "FREE";
					itemCurrencyIcon.sprite = hardCurrencyIcon;
					itemCurrencyIcon.gameObject.SetActive(priceCellSetHard);
				} else{
					var priceCellSetSoft = anItem.SoftPrice > 0;
					itemPrice.color = defaultPriceColor;
					itemPriceLabel.text = "Price: ";
					itemPrice.text = priceCellSetSoft ?
								string.Empty + anItem.SoftPrice : "FREE";
					itemCurrencyIcon.sprite = softCurrencyIcon;
					itemCurrencyIcon.gameObject.SetActive(priceCellSetSoft);
				}  
			} else {
				stateLabel.text = string.Empty;
				itemPrice.text = string.Empty;
				itemPriceLabel.text = string.Empty;
				itemCurrencyIcon.gameObject.SetActive(false);
			}

			lockIcon.gameObject.SetActive(false);
			lockOverlay.gameObject.SetActive(false);
			break;

		// --------------SOFT LOCKED------------
		case UnlockStatus.SOFT_LOCKED:

			// A soft-locked standard item still shows its hard price and a visible currency icon;
			// other classes show LOCKED.
			if(anItem.StoreClass == StoreClass.STANDARD_ITEM_CLASS) {
				var standardLockSetHardPrice = anItem.HardPrice > 0;
				stateLabel.text = string.Empty;
				itemPrice.color = defaultPriceColor;
				itemPriceLabel.text = "Price: ";
				itemPrice.text = standardLockSetHardPrice ?
					string.Empty + anItem.HardPrice : "FREE";
				itemCurrencyIcon.sprite = hardCurrencyIcon;
				itemIconLayer1.gameObject.SetActive(standardLockSetHardPrice);
				itemCurrencyIcon.gameObject.SetActive(true);
			} else {
				stateLabel.text = "LOCKED";
				stateLabel.color = defaultPriceColor;
				itemPrice.text = string.Empty;
				itemPriceLabel.text = string.Empty;
				itemCurrencyIcon.gameObject.SetActive(false);
			}

			lockIcon.sprite = softLockIcon;
			lockIcon.gameObject.SetActive(true);
			lockOverlay.gameObject.SetActive(false);
			break;

		// --------------HARD LOCKED------------
		case UnlockStatus.HARD_LOCKED:

			// Hard-locked items show no price and are the only status that turns on the lock
			// overlay.
			stateLabel.text = "LOCKED";
			stateLabel.color = defaultPriceColor;
			itemPrice.text = string.Empty;
			itemPriceLabel.text = string.Empty;
			lockIcon.sprite = hardLockIcon;
			lockIcon.gameObject.SetActive(true);
			lockOverlay.gameObject.SetActive(true);
			itemCurrencyIcon.gameObject.SetActive(false);
			break;
		}


		// Destroy the object built for the previous item
		if (itemObject != null)
		{
			// The old vehicle object is destroyed before the item class switch, so a cell reused
			// for another item does not keep it.
			Destroy(itemObject);
			itemObject = null;
		}

		switch (anItem.ItemClass) {
		case ItemClass.HERO_TINT:
			itemIconLayer1.sprite = Resources.Load<Sprite>("GUI/Color_Shell");
			// The tint's R, G and B are cast to float and alpha is fixed at 1, so the color is
			// fully opaque.
			itemIconLayer1.color = new Color((float)anItem.ItemData.HeroTint.Color.R, 
						(float)anItem.ItemData.HeroTint.Color.G, 
						(float)anItem.ItemData.HeroTint.Color.B, 1.0f);
			itemIconLayer1.gameObject.SetActive(true);
			break;
		case ItemClass.PAINT:
			itemIconLayer1.sprite 	= 
				Resources.Load<Sprite>("GUI/Paint_Splat"); 
			itemIconLayer1.color 	 = 
				new Color((float)anItem.ItemData.PaintJob.PaintColor.R, 
						(float)anItem.ItemData.PaintJob.PaintColor.G, 
						(float)anItem.ItemData.PaintJob.PaintColor.B, 1.0f);
			itemIconLayer1.gameObject.SetActive(true);
			break;
		case ItemClass.VEHICLE:
			// The vehicle is built under the icon layer's parent and the flat icon layer is
			// hidden.
			AvatarBuilder avatarBuilder = new AvatarBuilder();
			itemObject = avatarBuilder.BuildVehicle(anItem.ItemData.Vehicle,
			                                        itemIconLayer1.gameObject.transform.parent.gameObject, null);

			itemIconLayer1.gameObject.SetActive(false);
			break;
		case ItemClass.RIM:
			itemIconLayer1.sprite 	= 
				Resources.Load<Sprite>(anItem.ItemData.Rim.Sprite.Path);
			itemIconLayer1.gameObject.SetActive(true);
			break;
		case ItemClass.VEHICLE_THEME:
			itemIconLayer1.sprite 	= 
				Resources.Load<Sprite>(anItem.ItemData.VehicleTheme.Sprite.Path);
			itemIconLayer1.gameObject.SetActive(true);
			break;
		case ItemClass.HERO_EYE:
			itemIconBackground.sprite 	= 
				Resources.Load<Sprite>("StoreAssets/Icons/Eyelids/EyeIconBG");
			itemIconBackground.gameObject.SetActive(true);
			itemIconLayer0.sprite 	= 
				Resources.Load<Sprite>("StoreAssets/Icons/Eyelids/eyes");
			itemIconLayer0.gameObject.SetActive(true);
			if(anItem.Icon != null)
			{
				itemIconLayer1.sprite 	= 
					Resources.Load<Sprite>(anItem.Icon.Path);
				itemIconLayer1.gameObject.SetActive(true);
			}
			break;
		case ItemClass.HERO_MOUTH:
			itemIconBackground.sprite 	= 
				Resources.Load<Sprite>("StoreAssets/Icons/Mouths/MouthIconBG");
			itemIconBackground.gameObject.SetActive(true);
			if(anItem.Icon != null){
				itemIconLayer1.sprite 	= 
						Resources.Load<Sprite>(anItem.Icon.Path);
				itemIconLayer1.gameObject.SetActive(true);
			}
			break;
		case ItemClass.TYRE:
			itemIconLayer1.sprite 	= 
				Resources.Load<Sprite>(anItem.ItemData.Tyre.Sprite.Path);
			itemIconLayer1.gameObject.SetActive(true);

			// The tyre icon pass runs after the status pass, so this clears a label such as OWNED
			// for tyres that are not equipped.
			if(!anItem.Equipped) {
				stateLabel.text = string.Empty;
			}
			break;
		default:
			itemIconLayer1.sprite 	= 
				Resources.Load<Sprite>(anItem.Icon.Path);
			itemIconLayer1.gameObject.SetActive(true);
			
			break;
		}

		// This line has the last say over the layer's visibility: it overrides the earlier
		// SetActive calls and shows the layer only if it has a sprite.
		itemIconLayer1.gameObject.SetActive(itemIconLayer1.sprite != null);
	}

	public void SetSelected(bool selected) {
		selectedOverlay.SetActive(selected);
	}

	// Custom callback since button doesn't sendmessage to parent objects
	public void OnClick() {
		// DontRequireReceiver means no error if the delegate has no ClickedItemPanel method, but
		// clickDelegate itself must be set.
		clickDelegate.SendMessage("ClickedItemPanel", currentItem, SendMessageOptions.DontRequireReceiver);
		SetSelected(true);
	}

}
