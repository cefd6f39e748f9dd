// Stand-in of Unity IAP (UnityEngine.Purchasing, the billing service, not rebuilt here): the store
// initializes with the products it was given and answers every purchase unpaid. Only a test may
// make one pay, through UnityPurchasing.TestOnlyPay.
using System.Collections.Generic;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing.Extension
{
    public interface IPurchasingModule { }
}

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum PurchaseFailureReason { PaymentDeclined, ProductUnavailable, DuplicateTransaction }
    /// <summary>The stand-in always initializes, so no reason is ever given.</summary>
    public enum InitializationFailureReason { }

    public interface IStoreController { void InitiatePurchase(string productId); }
    public interface IExtensionProvider { }

    public interface IStoreListener
    {
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
    }

    public class ProductDefinition
    {
        public string id;
        public string storeSpecificId;
        public ProductType type;
        public ProductDefinition(string id, ProductType type) { this.id = id; storeSpecificId = id; this.type = type; }
    }

    public class Product
    {
        public ProductDefinition definition;
        public Product(ProductDefinition definition) { this.definition = definition; }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
        public PurchaseEventArgs(Product product) { purchasedProduct = product; }
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<Product> products = new List<Product>();
        public static ConfigurationBuilder Instance(IPurchasingModule module) { return new ConfigurationBuilder(); }
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new Product(new ProductDefinition(id, type)));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        static Store s_Store;

        /// <summary>The store is ready at once and hands the listener its controller.</summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            s_Store = new Store(listener, builder.products);
            listener.OnInitialized(s_Store, s_Store);
        }

        /// <summary>Test only: the store reports a paid purchase of an initialized product, as a real payment would.</summary>
        internal static PurchaseProcessingResult TestOnlyPay(string productId)
        {
            return s_Store.listener.ProcessPurchase(new PurchaseEventArgs(s_Store.Find(productId)));
        }

        class Store : IStoreController, IExtensionProvider
        {
            internal readonly IStoreListener listener;
            readonly List<Product> products;
            public Store(IStoreListener listener, List<Product> products) { this.listener = listener; this.products = products; }
            internal Product Find(string id) { return products.Find(p => p.definition.id == id); }

            /// <summary>No payment can be made here: every purchase fails unpaid.</summary>
            public void InitiatePurchase(string productId)
            {
                Product product = Find(productId);
                listener.OnPurchaseFailed(product, product == null ? PurchaseFailureReason.ProductUnavailable : PurchaseFailureReason.PaymentDeclined);
            }
        }
    }
}
