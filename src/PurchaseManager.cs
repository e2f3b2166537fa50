using System;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Prepares the store with the six coin offers (moedas_1 ... moedas_6) and hands on its answers.
/// Instance is the one shared manager, true once the store is set up, so every popup gets the same
/// events.
/// </summary>
public class PurchaseManager : IStoreListener
{
    private static PurchaseManager instancia;
    private IStoreController controller;

    public event Action<PurchaseEventArgs> OnPurchaseSuccess;
    public event Action<Product, PurchaseFailureReason> OnPurchaseFail;

    public PurchaseManager Instance
    {
        get
        {
            if (instancia == null)
            {
                instancia = new PurchaseManager();
                ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
                for (int i = 1; i <= 6; i++)
                    builder.AddProduct("moedas_" + i, ProductType.Consumable);
                UnityPurchasing.Initialize(instancia, builder);
            }
            return instancia;
        }
    }

    public static implicit operator bool(PurchaseManager manager)
    {
        return manager != null && manager.controller != null;
    }

    public void Purchase(string productId)
    {
        controller.InitiatePurchase(productId);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        this.controller = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("PurchaseManager: " + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        if (OnPurchaseSuccess != null) OnPurchaseSuccess(e);
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        if (OnPurchaseFail != null) OnPurchaseFail(product, reason);
    }
}
