/*
 * Sets up Unity IAP for a list of consumable products and passes each store event on to script
 * code through Util.CallMethod on PayIAP. Init creates one instance. Its constructor registers
 * every id with a ConfigurationBuilder and starts UnityPurchasing.Initialize, and the store later
 * calls OnInitialized or OnInitializeFailed on that instance. OnInitialized keeps the controller
 * that Buy uses to start a purchase, and the store reports each purchase back through
 * ProcessPurchase or OnPurchaseFailed.
 */
using UnityEngine.Purchasing;
using UnityEngine;
using UnityEngine.Purchasing.Extension;
using LuaFramework;
using System;

public class IAPManager : IStoreListener
{
    /// <summary>
    /// Set once by Init; Buy does nothing while it is null.
    /// </summary>
    static IAPManager _iapManager = null;
    IStoreController controller;
    IExtensionProvider extensions;
    private string[] ids =new string[1] { "100_gold_coins" };

    /// <summary>
    /// _ids is split on ';', so "a;b" registers two products, a and b; null keeps the default list.
    /// </summary>
    IAPManager(string _ids = null)
    {
        if(_ids != null)
        {
            ids = _ids.Split(new char[] { ';' });
        }
        var module = StandardPurchasingModule.Instance();
        var builder = ConfigurationBuilder.Instance(module);

        foreach (string _id in ids)
        {   
            builder.AddProduct(_id, ProductType.Consumable);
            Debug.Log("IAP Add :" + _id);
        }
        // Initialization finishes later, in OnInitialized or OnInitializeFailed, not before this
        // constructor returns.
        UnityPurchasing.Initialize(this, builder);
        Debug.Log("IAP UnityPurchasing.Initialize Call");
    }

    public static void Init(string _ids)
    {
        Debug.Log("Test:" + PurchaseFailureReason.DuplicateTransaction.ToString());
        // Later calls are ignored, so the ids given on the first call stay the registered ones.
        if (_iapManager == null)
        {
            _iapManager = new IAPManager(_ids);
        }
    }

    public static void Buy(string id)
    {
        if (_iapManager != null)
        {
            _iapManager.controller.InitiatePurchase(id);
            Debug.Log("正在购买中...");
        }
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("IAP OnInitializeFailed 1 :" + error.ToString());
        Util.CallMethod("PayIAP", "OnInitializedFailed", error.ToString());
        Debug.Log("IAP OnInitializeFailed 2 :" + error.ToString());
    }

    /// <summary>
    /// Complete tells the store the purchase is finished; Pending leaves it unfinished in the
    /// store.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        if (CheckReceiptValidate(e))
        {
            Debug.Log("ProcessPurchase storeSpecificId" + e.purchasedProduct.definition.storeSpecificId);
            Debug.Log("ProcessPurchase id" + e.purchasedProduct.definition.id);
            // Reports the product's own id, not its store-specific id, to PayIAP's
            // PurchaseSuccess.
            Util.CallMethod("PayIAP", "PurchaseSuccess", e.purchasedProduct.definition.id);
            return  PurchaseProcessingResult.Complete;
        }
        else
        {
            return PurchaseProcessingResult.Pending;
        }
    }

    public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
    {
        Util.CallMethod("PayIAP", "PurchaseFailed", p.ToString());
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Buy reads controller from this field, so controller stays null until this callback has
        // run.
        this.controller = controller;
        this.extensions = extensions;
        Debug.Log("IAP OnInitialized Success 1");
        Util.CallMethod("PayIAP", "OnInitialized");
        Debug.Log("IAP OnInitialized Success 2");
    }

    private bool CheckReceiptValidate(PurchaseEventArgs e)
    {
        return true;
    }
}
