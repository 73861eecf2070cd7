using System;
using SLua;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// In-app purchase through Unity IAP. The products are those of the IAP catalog. One purchase runs
/// at a time; a paid one stays pending in the store until the script calls Finish, once the game
/// server has accepted its receipt.
/// </summary>
[CustomLuaClass]
public class IAPCustom : MonoBehaviour, IStoreListener
{
    public static IAPCustom instance;

    private IStoreController m_StoreController;
    private IExtensionProvider m_StoreExtensionProvider;

    /// <summary>
    /// Called with the product id and the receipt of a paid purchase.
    /// </summary>
    private Action<string, string> onPurchased;

    /// <summary>
    /// Called with the reason when the store cannot start or a purchase fails.
    /// </summary>
    private Action<string> onFailed;

    public bool PurchaseInProgress { get; private set; }

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    public void Init(Action<string, string> onPurchased, Action<string> onFailed)
    {
        this.onPurchased = onPurchased;
        this.onFailed = onFailed;
        if (m_StoreController == null)
            InitializePurchasing();
    }

    public void InitializePurchasing()
    {
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        IAPConfigurationHelper.PopulateConfigurationBuilder(ref builder, ProductCatalog.LoadDefaultCatalog());
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// The script's purchase: refused while another is in progress.
    /// </summary>
    public void Pay(string productId, string payload)
    {
        if (PurchaseInProgress)
        {
            Fail(PurchaseFailureReason.ExistingPurchasePending.ToString());
            return;
        }
        BuyProductID(productId, payload);
    }

    public void BuyProductID(string productId, string payload)
    {
        if (m_StoreController == null)
        {
            Fail(InitializationFailureReason.PurchasingUnavailable.ToString());
            return;
        }
        Product product = m_StoreController.products.WithID(productId);
        if (product == null)
        {
            Fail(PurchaseFailureReason.ProductUnavailable.ToString());
            return;
        }
        PurchaseInProgress = true;
        m_StoreController.InitiatePurchase(product, payload);
    }

    /// <summary>
    /// Confirms a pending purchase, so the store stops delivering it.
    /// </summary>
    public void Finish(string productId)
    {
        Product product = m_StoreController.products.WithID(productId);
        if (product != null)
            m_StoreController.ConfirmPendingPurchase(product);
    }

    /// <summary>
    /// Purchases paid but not finished come back through ProcessPurchase.
    /// </summary>
    public void RestorePurchases()
    {
        m_StoreExtensionProvider.GetExtension<IAppleExtensions>().RestoreTransactions(result =>
        {
            Debug.Log("RestorePurchases: " + result);
        });
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Fail(error.ToString());
    }

    /// <summary>
    /// Pending: the purchase is finished by Finish.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        PurchaseInProgress = false;
        if (onPurchased != null)
            onPurchased(e.purchasedProduct.definition.id, e.purchasedProduct.receipt);
        return PurchaseProcessingResult.Pending;
    }

    public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
    {
        PurchaseInProgress = false;
        Fail(p.ToString());
    }

    void Fail(string reason)
    {
        Debug.Log("IAPCustom: " + reason);
        if (onFailed != null)
            onFailed(reason);
    }
}
