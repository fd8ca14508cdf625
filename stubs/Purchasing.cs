// Stand-in for the app store's billing service (UnityEngine.Purchasing), as IAPManager calls it.
// No store is reached and nothing is charged. Initialize makes the products that the builder was
// given available and hands the listener a controller. It answers unpaid: every purchase fails,
// unless a test's own call sets approvePurchases, which only the test assembly sees.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable
    }

    public enum PurchaseProcessingResult
    {
        Complete
    }

    public enum InitializationFailureReason
    {
        PurchasingUnavailable
    }

    public enum PurchaseFailureReason
    {
        PaymentDeclined
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>();
    }

    public interface IAppleExtensions
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public class ProductDefinition
    {
        public string id;
        public string storeSpecificId;
    }

    public class ProductMetadata
    {
        public decimal localizedPrice;
        public string isoCurrencyCode;
    }

    public class Product
    {
        public ProductDefinition definition;
        public ProductMetadata metadata;
        public bool availableToPurchase;
        public string receipt;
    }

    public class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();

        public Product WithID(string id)
        {
            return all.Find(product => product.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<string> productIds = new List<string>();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        /// <summary>
        /// The product type is ignored here and only the id is kept, while Unity records the type
        /// in the product's definition.
        /// </summary>
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            productIds.Add(id);
            return this;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>
        /// Set only by a test's own call; while false every purchase is declined.
        /// </summary>
        internal static bool approvePurchases;

        /// <summary>
        /// OnInitialized is called before Initialize returns, whereas in Unity initialization
        /// completes later and reaches the listener asynchronously.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            StoreController controller = new StoreController(listener);
            foreach (string id in builder.productIds)
            {
                Product product = new Product();
                product.definition = new ProductDefinition();
                product.definition.id = id;
                product.definition.storeSpecificId = id;
                // The stand-in has no price list.
                product.metadata = new ProductMetadata();
                product.metadata.isoCurrencyCode = "USD";
                product.availableToPurchase = true;
                controller.products.all.Add(product);
            }
            listener.OnInitialized(controller, controller);
        }
    }

    internal class StoreController : IStoreController, IExtensionProvider, IAppleExtensions
    {
        private readonly IStoreListener listener;

        public ProductCollection products { get; private set; }

        public StoreController(IStoreListener listener)
        {
            this.listener = listener;
            products = new ProductCollection();
        }

        public void InitiatePurchase(Product product)
        {
            if (!UnityPurchasing.approvePurchases)
            {
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                return;
            }

            product.receipt = "{\"Store\":\"StandIn\",\"TransactionID\":\"" + Guid.NewGuid() + "\"}";
            PurchaseEventArgs args = new PurchaseEventArgs();
            args.purchasedProduct = product;
            // ProcessPurchase runs inside InitiatePurchase and its result is dropped, while in
            // Unity the store answers later and Complete is what closes the transaction.
            listener.ProcessPurchase(args);
        }

        public T GetExtension<T>()
        {
            return (T)(object)this;
        }

        /// <summary>
        /// Reports that the restore ran; there is never anything to restore.
        /// </summary>
        public void RestoreTransactions(Action<bool> callback)
        {
            callback(true);
        }
    }
}
