using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.InApp;
using Jalrivik.Belberen.Player;

/// <summary>
/// Lists products that convert hard currency into soft currency and runs the purchase flow. Start
/// shows the loading indicator and asks ApiClient for the list. ApiRequestCallback then fills the
/// grid, and each cell calls SelectedConversionProduct when tapped. A selection is checked against
/// the player's balance and then confirmed in a dialogue. The chosen product is held until the
/// dialogue answers, and the affirmative answer hands it to the Purchaser.
/// </summary>
public class CurrencyConversionGridController : MonoBehaviour, IConfirmationDialogueDelegate, IConversionProductCellDelegate {
    public GameObject contentView;
    public GameObject contentCellPrefab;
    public GameObject loadingIndicatorContainer;

    public ApiClient apiClient;
    public Purchaser purchaser;

    public MessagePanel messagePanel;

    /// <summary>
    /// Holds the product between selection and the dialogue's answer. Both dialogue buttons clear
    /// it.
    /// </summary>
    ConversionProduct selectedProduct = null;

    void Start() {
        apiClient = ApiClient.SharedClient();
        purchaser = GameData.SharedData().GetPurchaser();
        loadingIndicatorContainer.SetActive(true);
        apiClient.GetConversionProductList(this);
    }

    void Update() {}

    /// <summary>
    /// Cells are appended under contentView. Resetting localScale after SetParent undoes the scale
    /// change SetParent makes to keep the world scale.
    /// </summary>
    void UpdateContent(List<ConversionProduct> products) {
        foreach (ConversionProduct aProduct in products) {
            GameObject cell = GameObject.Instantiate(contentCellPrefab);
            cell.transform.SetParent(contentView.transform);
            cell.transform.localScale = new Vector3(1, 1, 1);
            CurrencyConversionProductCellController cellController = cell.GetComponent<CurrencyConversionProductCellController>();
            cellController.product = aProduct;
            cellController.selectionDelegate = this;
            cellController.UpdateCell();
        }
        loadingIndicatorContainer.SetActive(false);
    }


    public void SelectedConversionProduct(ConversionProduct product) {
        // A price equal to the balance passes: a price of 50 with 50 diamonds goes on to the
        // dialogue.
        if (product.HardCurrencyPrice > GameData.SharedData().localPlayer.Bank.HardCurrency) {
            string title = "Insufficient funds";
            string message = "You do not have enough diamonds to purchase this package. Purchase more diamonds first.";
            messagePanel.ShowMessage(title, message, "Ok");
            return;
        }

        EventHandler.SharedEventHandler().CurrencyConversionProductSelected(product.Id);
        selectedProduct = product;
        // The dialogue prefab is loaded from Resources on every selection that passes the balance
        // check.
        GameObject confirmationDialogueObject = (GameObject) GameObject.Instantiate(Resources.Load("GUI/Shop/ConfirmationDialogue", typeof(GameObject)));
        ConfirmationDialogue cd = confirmationDialogueObject.GetComponent<ConfirmationDialogue>();
        cd.SetupDialogue(this, "Buy gold", "Are you sure you want to buy " + product.IncludedSoftCurrencyAmount + " Gold Coins for " + product.HardCurrencyPrice + " Diamond Shells?", "Buy", "Cancel");
    }


    public void DialogueAffirmativeButtonPressed() {
        purchaser.PurchaseCurrencyConversionProduct(selectedProduct);
        selectedProduct = null;
    }

    public void DialogueCancelButtonPressed() {
        selectedProduct = null;
    }


    public void ApiRequestCallback(List<ConversionProduct> products, string method) {
        // A null list only hides the indicator, and the grid stays empty. The method argument is
        // not checked.
        if (products == null) {
            Debug.Log("No products retrieved!");
            loadingIndicatorContainer.SetActive(false);
            return;
        }
        UpdateContent(products);
    }
}
