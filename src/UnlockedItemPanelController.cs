/*
 * Fills a reward panel with either an unlocked item or an amount of soft or hard currency, and
 * removes a cover overlay when tapped.
 */
using UnityEngine;
using UnityEngine.UI;

using Jalrivik.Belberen.Item;


public class UnlockedItemPanelController : MonoBehaviour 
{

  public Text itemTitleLabel;
  public Text itemTypeLabel;
  public Text currencyLabel;
  
  public Image itemImage;
  public GameObject hideOverlay;
  
  public void SetItem(Item anItem) 
  {
    // The labels are only touched when the item has a name.
    if (anItem.Name != null)
    {
      itemTitleLabel.text = anItem.Name;
      itemTypeLabel.text = GameData.SharedData().GetStoreNameForItemClass(anItem.ItemClass);
      currencyLabel.text = null;
    } 
    
    
    
    // The image comes from the first non-empty path, in order: the item's icon, then its rim
    // sprite, then its vehicle theme sprite.
    if (anItem.Icon.Path != null && anItem.Icon.Path.Length > 0)
    {
      Sprite itemSprite = Resources.Load<Sprite>(anItem.Icon.Path);
      itemImage.sprite = itemSprite;       
    }
    else if (anItem.ItemData.Rim != null && anItem.ItemData.Rim.Sprite != null && anItem.ItemData.Rim.Sprite.Path != null && anItem.ItemData.Rim.Sprite.Path.Length > 0)
    {
      Sprite itemSprite = Resources.Load<Sprite>(anItem.ItemData.Rim.Sprite.Path);
      itemImage.sprite = itemSprite;       
    }
    else if (anItem.ItemData.VehicleTheme != null && anItem.ItemData.VehicleTheme.Sprite.Path != null && anItem.ItemData.VehicleTheme.Sprite.Path.Length > 0)
    {
      Sprite itemSprite = Resources.Load<Sprite>(anItem.ItemData.VehicleTheme.Sprite.Path);
      itemImage.sprite = itemSprite;       
    }
    
    
    else {
      // When none exists, the Image component is removed. Destroy takes effect at the end of the
      // frame, so itemImage.gameObject is still reachable for building a vehicle avatar on it.
      Destroy (itemImage);
      if (anItem.ItemClass == ItemClass.VEHICLE)
      {
        AvatarBuilder avatarBuilder = new AvatarBuilder();
        avatarBuilder.BuildVehicle(anItem.ItemData.Vehicle, itemImage.gameObject, null);
      }
    }
  }
  
  public void SetSoftCurrency(int amount)
  {
    Sprite itemSprite = Resources.Load<Sprite>("GUI/Currency/coin");
    itemImage.sprite = itemSprite;
    itemTitleLabel.text = null;
    itemTypeLabel.text = null;
    // The amount is the only label text, so 250 shows as "250".
    currencyLabel.text = string.Empty + amount;
  }
  
  public void SetHardCurrency(int amount)
  {
    Sprite itemSprite = Resources.Load<Sprite>("GUI/Currency/shell");
    itemImage.sprite = itemSprite;
    itemTitleLabel.text = null;
    itemTypeLabel.text = null;
    currencyLabel.text = string.Empty + amount;
  }
  
  public void TappedItem()
  {
    // After Destroy the overlay compares equal to null, so later taps do nothing.
    if (hideOverlay != null)
    {
      Destroy(hideOverlay);
    }
  }
}
