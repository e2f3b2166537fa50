// Stand-in for the in-app purchase service (UnityEngine.Purchasing): no billing is rebuilt. The
// store answers unpaid: every purchase fails with PaymentDeclined. Only a test's own call can make
// it complete a purchase (pagaCompras is internal, seen by the Tests assembly alone).
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable }

    public enum PurchaseFailureReason { PaymentDeclined, ProductUnavailable }

    public enum PurchaseProcessingResult { Complete }

    public enum InitializationFailureReason { PurchasingUnavailable }

    public class ProductDefinition
    {
        public string id;
    }

    public class Product
    {
        public ProductDefinition definition;
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public interface IStoreController
    {
        void InitiatePurchase(string productId);
    }

    public interface IExtensionProvider { }

    public interface IPurchasingModule { }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        internal readonly List<string> produtos = new List<string>();

        public static ConfigurationBuilder Instance(IPurchasingModule module) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            produtos.Add(id);
            return this;
        }
    }

    public static class UnityPurchasing
    {
        internal static bool pagaCompras;

        /// <summary>
        /// Answers at once, inside this call, with a null extension provider, where the real
        /// service calls OnInitialized later and passes its extensions.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) =>
            listener.OnInitialized(new Loja { ouvinte = listener, produtos = builder.produtos }, null);

        class Loja : IStoreController
        {
            public IStoreListener ouvinte;
            public List<string> produtos;

            public void InitiatePurchase(string productId)
            {
                var produto = new Product { definition = new ProductDefinition { id = productId } };
                if (!produtos.Contains(productId)) ouvinte.OnPurchaseFailed(produto, PurchaseFailureReason.ProductUnavailable);
                else if (pagaCompras) ouvinte.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = produto });
                else ouvinte.OnPurchaseFailed(produto, PurchaseFailureReason.PaymentDeclined);
            }
        }
    }
}
