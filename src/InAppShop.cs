/*
 * Connects the game backend's in-app product list to Unity IAP for consumable purchases.
 * Constructing a Purchaser asks the backend for products. The list callback wraps each product in
 * an InAppProductContainer and starts Unity IAP, whose OnInitialized attaches the matching store
 * Product to each container and notifies the delegate. A purchase runs from BuyProduct to the
 * store and back through ProcessPurchase, which reports it to the backend and holds it as pending.
 * The backend's player callback then confirms it with the store and clears the pending product.
 * The store controller and extensions are static, so every Purchaser instance shares them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using Jalrivik.Belberen.InApp;

/// <summary>
/// Pairs a backend product with its store Product; storeProduct stays null until OnInitialized
/// finds a store product with the same store-specific ID.
/// </summary>
public class InAppProductContainer {
    public InAppProduct backendProduct;
    public Product storeProduct;
}

public class Purchaser : IStoreListener
{
    public IPurchaserDelegate inAppProductDelegate;
    public MessagePanel messagePanel;
    public List<InAppProductContainer> containerProducts { get; private set; }

    /// <summary>
    /// Static, so once OnInitialized sets these, IsInitialized returns true for every Purchaser.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    private ApiClient apiClient;
    /// <summary>
    /// Set by ProcessPurchase and cleared when the backend confirms the purchase; while it is
    /// non-null, BuyProduct does nothing, so only one purchase is in flight at a time.
    /// </summary>
    private Product pendingProduct;

    public Purchaser ()
    {
        containerProducts = new List<InAppProductContainer>();

        apiClient = ApiClient.SharedClient(null);
        // The product list arrives in ApiRequestCallback(List<InAppProduct>), and that callback is
        // what starts store initialization.
        apiClient.GetInAppProductList(this);
    }

    public void InitializePurchasing()
    {
        if (IsInitialized() || (containerProducts == null))
        {
            Debug.Log("UnityIAP: Warning! Already initialized!");
            return;
        }
        Debug.Log("InitializedPurchasing");
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        foreach (InAppProductContainer inAppProductContainer in containerProducts) {
            // Every product is registered as consumable under its PlayStoreID, which is also the
            // key used for matching in OnInitialized, BuyProduct and ProcessPurchase.
            builder.AddProduct(inAppProductContainer.backendProduct.PlayStoreID, UnityEngine.Purchasing.ProductType.Consumable);
        }
        // Initialization finishes asynchronously, through either OnInitialized or
        // OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void PurchaseInAppProduct(InAppProductContainer product)
    {
        if (product == null)
        {
            Debug.LogWarning("Warning! Tried to purchase product with no ID!");
            return;
        }
        this.BuyProduct(product);
    }

    public void PurchaseCurrencyConversionProduct(ConversionProduct product) {
        apiClient.PurchaseConversionProduct(product, this);
    }

    //  
    // --- Private methods executing the purchase, called from controller methods
    //

    void BuyProduct(InAppProductContainer productContainer) {
        // A second request made while a purchase awaits backend confirmation is ignored without
        // any message.
        if (this.pendingProduct != null) {
            return;
        }
        try {
            if (this.IsInitialized())
            {
                Product product = m_StoreController.products.WithStoreSpecificID(productContainer.backendProduct.PlayStoreID);

                if (product != null && product.availableToPurchase)
                {
                    // The outcome comes back through ProcessPurchase or OnPurchaseFailed.
                    m_StoreController.InitiatePurchase(product);
                }
                else 
                {
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            else
            {
                Debug.Log("BuyProductID FAIL. Not initialized.");
            }
        }
        catch (Exception e)
        {
            Debug.Log("BuyProductID: FAIL. Exception during purchase. " + e);
        }
    }
    

    //  
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;

        ProductCollection products = m_StoreController.products;
        // Nested match on store-specific ID; a backend product with no store counterpart keeps a
        // null storeProduct.
        foreach(Product product in products.all) {
            foreach(InAppProductContainer container in containerProducts) {
                if (product.definition.storeSpecificId.Equals(container.backendProduct.PlayStoreID)) {
                    container.storeProduct = product;
                }
                else {
                }
            }
        }
        // The store grid registers only when it opens; until then it reads containerProducts itself.
        if (inAppProductDelegate != null)
            inAppProductDelegate.InitializedProducts(containerProducts);
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("UnityIAP: FAILED INITIALIZATION! " + error);

        if (this.messagePanel != null) {
            this.messagePanel.ShowMessage("Store trouble", "We are having problems with the store, please try again later.", "Ok");
        }
    }

        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) {
            InAppProductContainer productContainer = null;
            foreach (InAppProductContainer container in containerProducts) {
                // Matches against the storeProduct attached in OnInitialized, then replaces it
                // with the Product from this purchase event.
                if (container.storeProduct.definition.storeSpecificId.Equals(args.purchasedProduct.definition.storeSpecificId)) {
                    container.storeProduct = args.purchasedProduct;
                    productContainer = container;
                    break;
                }
            }
            if (productContainer != null) {
                this.apiClient.PurchasedInAppProduct(productContainer.backendProduct, this);
                this.pendingProduct = args.purchasedProduct;
                // Pending keeps the transaction open in the store until ConfirmPendingPurchase
                // runs after the backend accepts it. A product that matches no container is
                // completed at once and never reaches the backend.
                return PurchaseProcessingResult.Pending;
            }
            return PurchaseProcessingResult.Complete;
        } 

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log(String.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
        // A user cancel is logged and reported to EventHandler, but no message is shown.
        if (this.messagePanel != null && failureReason != PurchaseFailureReason.UserCancelled) {
            this.messagePanel.ShowMessage("Purchasing error", "Failed to purchase product, " + failureReason.ToString(), "Ok");
        }
        EventHandler.SharedEventHandler().GooglePlayPurchaseError(product.definition.storeSpecificId, failureReason.ToString(), product.transactionID);
    }

    public void ApiRequestCallback(Jalrivik.Belberen.Player.Player player, string method) {
        // For every method, the player returned by the backend replaces the stored one before the
        // method name is checked.
        GameData.SharedData().UpdatePlayer(player);
        if (method.Equals("purchasedInAppProduct") & !(this.pendingProduct == null)) {
            // Confirming closes the store transaction that ProcessPurchase held open, and clearing
            // pendingProduct below lets BuyProduct start another purchase.
            m_StoreController.ConfirmPendingPurchase(this.pendingProduct);
            EventHandler.SharedEventHandler().FinalizedGooglePlayPurchase(this.pendingProduct.metadata.isoCurrencyCode, this.pendingProduct.metadata.localizedPrice, "diamond_pack", this.pendingProduct.definition.storeSpecificId, "iap_store", this.pendingProduct.receipt, null);
            this.pendingProduct = null;
        }
        else if (method.Equals("purchaseCurrencyConversion")) {
            
        }
    }

    public void ApiRequestCallback(List<InAppProduct> products, string method) {
        if (products == null) {
            Debug.Log("No products retrieved!");
            return;
        }
        foreach (Jalrivik.Belberen.InApp.InAppProduct product in products) {
            InAppProductContainer productContainer = new InAppProductContainer();
            productContainer.backendProduct = product;
            containerProducts.Add(productContainer);
        }
        Debug.Log("Products retrieved: " + containerProducts.Count);
        // Unity IAP is started only if no store controller exists yet; if an earlier Purchaser
        // already initialized the static controller, this call is skipped.
        if (m_StoreController == null) {
            InitializePurchasing();
        }
    }

    /// <summary>
    /// Only this exception type is handled here; if no messagePanel is set, nothing is shown.
    /// </summary>
    public void ApiRequestException(Jalrivik.Belberen.InsufficientFundsException ex, string method) {
        if (this.messagePanel != null) {
            String header = "Insufficient funds";
            String message = "You do not have enough diamonds to purchase this package. Purchase more diamonds first.";
            this.messagePanel.ShowMessage(header, message, "Ok");
        }
    }
}
