// Stand-in for Unity IAP (UnityEngine.Purchasing): a store that answers unpaid unless a test arms it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }

    public enum PurchaseProcessingResult { Complete, Pending }

    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public class ProductDefinition
    {
        public string id { get; private set; }
        public string storeSpecificId { get; private set; }
        public ProductType type { get; private set; }
        public ProductDefinition(string id, string storeSpecificId, ProductType type) { this.id = id; this.storeSpecificId = storeSpecificId; this.type = type; }
    }

    public class ProductMetadata
    {
        public string localizedPriceString { get; private set; }
        public string localizedTitle { get; private set; }
        public string localizedDescription { get; private set; }
        public string isoCurrencyCode { get; private set; }
        public decimal localizedPrice { get; private set; }
        public ProductMetadata(string priceString, string title, string description, string currencyCode, decimal localizedPrice)
        {
            localizedPriceString = priceString; localizedTitle = title; localizedDescription = description;
            isoCurrencyCode = currencyCode; this.localizedPrice = localizedPrice;
        }
    }

    public class Product
    {
        public ProductDefinition definition { get; private set; }
        public ProductMetadata metadata { get; private set; }
        public bool availableToPurchase { get; private set; }
        public string transactionID { get; internal set; }
        public string receipt { get; internal set; }
        public bool hasReceipt { get { return !string.IsNullOrEmpty(receipt); } }
        /// <summary>
        /// Every product is always available to purchase; in Unity IAP this comes from the store's
        /// answer.
        /// </summary>
        internal Product(ProductDefinition definition, ProductMetadata metadata) { this.definition = definition; this.metadata = metadata; availableToPurchase = true; }
    }

    public class ProductCollection
    {
        readonly Product[] products;
        internal ProductCollection(Product[] products) { this.products = products; }
        public Product[] all { get { return products; } }
        public Product WithID(string id) { return products.FirstOrDefault(p => p.definition.id == id); }
        public Product WithStoreSpecificID(string id) { return products.FirstOrDefault(p => p.definition.storeSpecificId == id); }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; private set; }
        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
    }

    public interface IExtensionProvider { }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
        void InitiatePurchase(string productId);
        void ConfirmPendingPurchase(Product product);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public class StandardPurchasingModule
    {
        static readonly StandardPurchasingModule instance = new StandardPurchasingModule();
        static readonly List<Product> confirmed = new List<Product>();
        static bool completeNext;
        static int transactions;

        public static StandardPurchasingModule Instance() { return instance; }

        // Test-only: the next InitiatePurchase completes (ProcessPurchase) instead of failing unpaid.
        public static void TestCompleteNextPurchase() { lock (confirmed) completeNext = true; }

        // Products passed to ConfirmPendingPurchase, oldest first (a copy).
        public static List<Product> ConfirmedPurchases { get { lock (confirmed) return new List<Product>(confirmed); } }

        // Test-only: forgets the confirmed purchases and an unused arming.
        public static void TestReset() { lock (confirmed) { confirmed.Clear(); completeNext = false; } }

        internal static bool TakeCompleteNext() { lock (confirmed) { bool b = completeNext; completeNext = false; return b; } }
        internal static int NextTransaction() { lock (confirmed) return ++transactions; }
        internal static void Confirm(Product p) { lock (confirmed) confirmed.Add(p); }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
        ConfigurationBuilder() { }
        /// <summary>
        /// The module argument is ignored; Unity IAP builds its store configuration from the
        /// modules passed in.
        /// </summary>
        public static ConfigurationBuilder Instance(StandardPurchasingModule module) { return new ConfigurationBuilder(); }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            if (!products.Any(p => p.id == id)) products.Add(new ProductDefinition(id, id, type));
            return this;
        }
    }

    // Initialize answers at once, within the call: OnInitialized with every product asked for,
    // the n-th (from 0) priced n + 0.99 USD.
    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var products = builder.products.Select((d, i) =>
            {
                decimal price = i + 0.99m;
                return new Product(d, new ProductMetadata("$" + price.ToString("0.00", CultureInfo.InvariantCulture), d.id, "", "USD", price));
            }).ToArray();
            Debug.Log("Purchasing: initialized with " + products.Length + " products");
            listener.OnInitialized(new StoreController(listener, new ProductCollection(products)), new ExtensionProvider());
        }

        class ExtensionProvider : IExtensionProvider { }

        // Answers a purchase at once: OnPurchaseFailed(PaymentDeclined): unpaid, unless a test armed TestCompleteNextPurchase.
        class StoreController : IStoreController
        {
            readonly IStoreListener listener;
            public ProductCollection products { get; private set; }
            public StoreController(IStoreListener listener, ProductCollection products) { this.listener = listener; this.products = products; }

            public void InitiatePurchase(string productId) { InitiatePurchase(products.WithID(productId)); }

            public void InitiatePurchase(Product product)
            {
                if (product == null) { Debug.LogWarning("Purchasing: unknown product"); return; }
                if (!StandardPurchasingModule.TakeCompleteNext())
                {
                    Debug.Log("Purchasing: " + product.definition.id + " not paid: PaymentDeclined");
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                    return;
                }
                int n = StandardPurchasingModule.NextTransaction();
                product.transactionID = "TEST-TRANSACTION-" + n;
                // The receipt has the Store, TransactionID and Payload fields of Unity IAP's
                // receipt, but the Payload is only the store-specific id, not a store's receipt.
                product.receipt = "{\"Store\":\"TestStore\",\"TransactionID\":\"" + product.transactionID + "\",\"Payload\":\"" + product.definition.storeSpecificId + "\"}";
                Debug.Log("Purchasing: " + product.definition.id + " completed as " + product.transactionID);
                // The result is only logged: a Pending answer is not kept or sent to
                // ProcessPurchase again at the next Initialize, as Unity IAP does until
                // ConfirmPendingPurchase is called.
                PurchaseProcessingResult result = listener.ProcessPurchase(new PurchaseEventArgs(product));
                Debug.Log("Purchasing: ProcessPurchase answered " + result);
            }

            public void ConfirmPendingPurchase(Product product)
            {
                Debug.Log("Purchasing: confirmed " + (product == null ? "null" : product.definition.id));
                StandardPurchasingModule.Confirm(product);
            }
        }
    }
}
