using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.InApp;

/// <summary>
/// Renders one conversion product in a grid cell and reports taps to its selection delegate. The
/// grid sets product and selectionDelegate, then calls UpdateCell. Start calls UpdateCell again, so
/// the cell matches the product whichever runs first.
/// </summary>
public class CurrencyConversionProductCellController : MonoBehaviour
{
    public Text productTitle;
    public Text productPriceText;
    public Text productAmountText;
    public Text ribbonText;
    public Text specialRibbonText;
    public GameObject ribbon;
    public GameObject specialRibbon;
    public Image productIcon;
    public Image productCurrencyIcon;

    public ConversionProduct product;
    public IConversionProductCellDelegate selectionDelegate;

    void Start () {
		UpdateCell();
	}
	

    public void UpdateCell() {
        if (product != null) {
            productTitle.text = product.Name;

            productPriceText.text = "" + product.HardCurrencyPrice;
            productAmountText.text = "" + product.IncludedSoftCurrencyAmount;
            productIcon.sprite = Resources.Load<Sprite>(product.IconPath);
            // Only the label of the ribbon style the product uses gets the text.
            if (product.IsSpecialRibbon) {
                specialRibbonText.text = product.RibbonText;
            } else {
                ribbonText.text = product.RibbonText;
            }

            // Null or empty ribbon text hides both ribbons. Otherwise IsSpecialRibbon picks
            // exactly one to show.
            if (product.RibbonText == null || product.RibbonText.Length == 0) {
                specialRibbon.SetActive(false);
                ribbon.SetActive(false);
            } else {
                specialRibbon.SetActive(product.IsSpecialRibbon);
                ribbon.SetActive(!product.IsSpecialRibbon);
            }
        } else {
            // Without a product the icon and ribbon labels keep their earlier content, but both
            // ribbons are hidden.
            productTitle.text = "Not available";

            productPriceText.text = null;
            productAmountText.text = null;


            ribbon.SetActive(false);
            specialRibbon.SetActive(false);
        }
    }

    /// <summary>
    /// Taps on a cell without a product are ignored.
    /// </summary>
    public void SelectedCell() {
        if (product != null) {
            selectionDelegate.SelectedConversionProduct(product);
        }
    }
}
