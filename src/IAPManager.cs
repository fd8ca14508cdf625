/*
 * Sets up Unity IAP with four consumable hint packs, starts purchases by pack number, and hands
 * each completed purchase to the shop scene. Start asks for initialization once, and
 * UnityPurchasing.Initialize answers later through OnInitialized. That callback stores the
 * controller and extensions in static fields, so they outlive this component and later instances
 * skip setup. Purchases can begin only after that callback. ProcessPurchase logs an analytics
 * transaction, then finds the object tagged as the shop scene controller and calls
 * OnPurchaseSuccess with the pack number.
 */
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Purchasing;

public class IAPManager : MonoBehaviour, IStoreListener
{
    //Only initialize store controller & extensions once
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    //IAP definitions
    public static string mHintPack1 = "hint_pack_1";
    public static string mHintPack2 = "hint_pack_2";
    public static string mHintPack3 = "hint_pack_3";
    public static string mHintPack4 = "hint_pack_4";

    // Start is called before the first frame update
    void Start()
    {
        if(m_StoreController == null)
        {
            InitializePurchasing();
        }

    }

    /// <summary>
    /// Does nothing once a controller exists; otherwise it registers the four products and asks
    /// Unity IAP to initialize, with this object as the listener.
    /// </summary>
    public void InitializePurchasing()
    {
        //Only call initialize once
        if (IsInitialized())
        {
            return;
        }

        //Create Builder for giving it products
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        //add each item via Product ID
        builder.AddProduct(mHintPack1, ProductType.Consumable);
        builder.AddProduct(mHintPack2, ProductType.Consumable);
        builder.AddProduct(mHintPack3, ProductType.Consumable);
        builder.AddProduct(mHintPack4, ProductType.Consumable);

        UnityPurchasing.Initialize(this, builder);

    }

    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void BuyHintPack(int pack) 
    {
        // Maps 1 to 4 onto a pack's product ID; other numbers are ignored and nothing is logged.
        if(pack == 1)
        {
            BuyProductID(mHintPack1);
        }
        else if (pack == 2)
        {
            BuyProductID(mHintPack2);
        }
        else if (pack == 3)
        {
            BuyProductID(mHintPack3);
        }
        else if (pack == 4)
        {
            BuyProductID(mHintPack4);
        }
    
    }

    void BuyProductID(string productId) {
        // Starts a purchase only when the store is initialized and the product exists and is
        // available; the result arrives later through ProcessPurchase or OnPurchaseFailed.
        if (IsInitialized()) {
            Product product = m_StoreController.products.WithID(productId);

           
            if (product != null && product.availableToPurchase) {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
              
                m_StoreController.InitiatePurchase(product);
            }
            else {
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        else {
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }

    public void RestorePurchases()
    {
        if (!IsInitialized())
        {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // Restoring is attempted only on iOS and macOS through the Apple extension; the callback
        // only reports whether the restore request finished.
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            Debug.Log("RestorePurchases started ...");

            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            apple.RestoreTransactions((result) =>
            {
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        else
        {
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }

    //IStoreListener Methods
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;

    }
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    /// <summary>
    /// Returning Complete tells Unity IAP the purchase is finished and should not be delivered
    /// again, so the reward has to be granted during this call. A purchase with an unrecognised ID
    /// is logged and still completed.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        //Track Purchase
        Analytics.Transaction(args.purchasedProduct.definition.id, 
            args.purchasedProduct.metadata.localizedPrice, args.purchasedProduct.metadata.isoCurrencyCode,
            args.purchasedProduct.receipt, null);

        if (string.Equals(args.purchasedProduct.definition.id, mHintPack1, System.StringComparison.Ordinal))
        {
            // The reward goes to the shop scene controller found by its tag, with the pack number
            // 1 to 4.
            GameObject shopSceneController = GameObject.FindGameObjectWithTag("Shop Scene Controller");
            shopSceneController.GetComponent<ShopSceneController>().OnPurchaseSuccess(1);
        } 
        else if (string.Equals(args.purchasedProduct.definition.id, mHintPack2, System.StringComparison.Ordinal))
        {
            GameObject shopSceneController = GameObject.FindGameObjectWithTag("Shop Scene Controller");
            shopSceneController.GetComponent<ShopSceneController>().OnPurchaseSuccess(2);
        }
        else if (string.Equals(args.purchasedProduct.definition.id, mHintPack3, System.StringComparison.Ordinal))
        {
            GameObject shopSceneController = GameObject.FindGameObjectWithTag("Shop Scene Controller");
            shopSceneController.GetComponent<ShopSceneController>().OnPurchaseSuccess(3);
        }
        else if (string.Equals(args.purchasedProduct.definition.id, mHintPack4, System.StringComparison.Ordinal))
        {
            GameObject shopSceneController = GameObject.FindGameObjectWithTag("Shop Scene Controller");
            shopSceneController.GetComponent<ShopSceneController>().OnPurchaseSuccess(4);
        }
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // Only logs the failure, and no hints are granted.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
