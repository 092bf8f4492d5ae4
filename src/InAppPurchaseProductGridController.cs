using System.Collections.Generic;
using UnityEngine;
using Jalrivik.Belberen.InApp;

/// <summary>
/// Builds the in-app purchase grid from the shared Purchaser's product containers. Start registers
/// this controller as the Purchaser's delegate. If products are already loaded, the grid is built
/// at once; otherwise it waits for the Purchaser to call InitializedProducts. A tapped cell is
/// logged as a selection and bought through the Purchaser.
/// </summary>
public class InAppPurchaseProductGridController : MonoBehaviour, IPurchaserDelegate {
    public GameObject contentView;
    public GameObject contentCellPrefab;
    public GameObject loadingIndicatorContainer;
    public List<InAppProductContainer> productContainers;
    public Purchaser purchaser;

    void Start() {
        loadingIndicatorContainer.SetActive(true);
        purchaser = GameData.SharedData().GetPurchaser();
        purchaser.inAppProductDelegate = this;

        if (purchaser.containerProducts != null) {
            InitializedProducts(purchaser.containerProducts);
        }
    }

    void Update() {}

    /// <summary>
    /// Appends one cell per container under contentView without removing existing cells, then hides
    /// the loading indicator.
    /// </summary>
    void UpdateContent() {
        foreach (InAppProductContainer container in productContainers) {
            GameObject cell = GameObject.Instantiate(contentCellPrefab);
            cell.transform.SetParent(contentView.transform);
            cell.transform.localScale = new Vector3(1, 1, 1);
            InAppPurchaseProductCellController cellController = cell.GetComponent<InAppPurchaseProductCellController>();
            cellController.productContainer = container;
            cellController.parentScrollView = this;
            cellController.UpdateCell();
        }
        loadingIndicatorContainer.SetActive(false);
    }


    public void SelectedProduct(InAppProductContainer product) {
        EventHandler.SharedEventHandler().InAppProductSelected(product.backendProduct.Id);
        purchaser.PurchaseInAppProduct(product);
    }

    /// <summary>
    /// Stores the list and builds the cells. The Purchaser calls this through the delegate, and
    /// Start calls it when products already exist.
    /// </summary>
    public void InitializedProducts(List<InAppProductContainer> productContainers) {
        this.productContainers = productContainers;
        UpdateContent();
    }
}
