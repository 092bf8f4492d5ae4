using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.InApp;

/// <summary>
/// Renders one store product in a grid cell. The title and price come from the store's localized
/// metadata, and the hard currency amount, icon and ribbon come from the backend product. The grid
/// sets productContainer and parentScrollView, then calls UpdateCell. Start calls UpdateCell again.
/// A tap passes the container back to the grid, which starts the purchase.
/// </summary>
public class InAppPurchaseProductCellController : MonoBehaviour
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

    public InAppProductContainer productContainer;
    public InAppPurchaseProductGridController parentScrollView;

    void Start()
    {
        UpdateCell();
    }


    public void UpdateCell()
    {
        if (productContainer != null)
        {
            // The title and price use the store's localized strings, so they follow the device's
            // locale and the store currency.
            productTitle.text = productContainer.storeProduct.metadata.localizedTitle;

            productPriceText.text = productContainer.storeProduct.metadata.localizedPriceString;
            productAmountText.text = "" + productContainer.backendProduct.IncludedHardCurrencyAmount;
            productIcon.sprite = Resources.Load<Sprite>(productContainer.backendProduct.IconPath);
            // Only the label of the ribbon style in use receives the ribbon text.
            if (productContainer.backendProduct.IsSpecialRibbon)
            {
                specialRibbonText.text = productContainer.backendProduct.RibbonText;
            }
            else
            {
                ribbonText.text = productContainer.backendProduct.RibbonText;
            }

            // Null or empty ribbon text hides both ribbons. Otherwise IsSpecialRibbon picks
            // exactly one.
            if (productContainer.backendProduct.RibbonText == null || productContainer.backendProduct.RibbonText.Length == 0)
            {
                specialRibbon.SetActive(false);
                ribbon.SetActive(false);
            }
            else
            {
                specialRibbon.SetActive(productContainer.backendProduct.IsSpecialRibbon);
                ribbon.SetActive(!productContainer.backendProduct.IsSpecialRibbon);
            }
        }
        else
        {
            // Without a container the icon and ribbon labels keep their earlier content.
            productTitle.text = "Not available";

            productPriceText.text = null;
            productAmountText.text = null;


            ribbon.SetActive(false);
            specialRibbon.SetActive(false);
        }
    }

    /// <summary>
    /// Taps on a cell without a container are ignored.
    /// </summary>
    public void SelectedCell()
    {
        if (productContainer != null)
        {
            parentScrollView.SelectedProduct(productContainer);
        }
    }
}
