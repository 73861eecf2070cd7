// Stand-in for Unity IAP (UnityEngine.Purchasing) and the store behind it: only what the game's scripts use. The store answers at once and leaves every purchase unpaid (PaymentDeclined); only a test's own StandInStore.PayNextPurchase() makes the next one paid.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		Consumable,
		NonConsumable,
		Subscription
	}

	public enum InitializationFailureReason
	{
		PurchasingUnavailable,
		NoProductsAvailable,
		AppNotKnown
	}

	public enum PurchaseProcessingResult
	{
		Complete,
		Pending
	}

	public enum PurchaseFailureReason
	{
		PurchasingUnavailable,
		ExistingPurchasePending,
		ProductUnavailable,
		SignatureInvalid,
		UserCancelled,
		PaymentDeclined,
		DuplicateTransaction,
		Unknown
	}

	public class ProductDefinition
	{
		public ProductDefinition(string id, ProductType type)
		{
			this.id = id;
			this.type = type;
		}

		public string id { get; private set; }
		public ProductType type { get; private set; }
	}

	public class Product
	{
		internal Product(ProductDefinition definition)
		{
			this.definition = definition;
		}

		public ProductDefinition definition { get; private set; }
		public string receipt { get; internal set; }
	}

	public class ProductCollection
	{
		readonly Product[] m_Products;

		internal ProductCollection(IEnumerable<Product> products)
		{
			m_Products = products.ToArray();
		}

		public Product WithID(string id)
		{
			return m_Products.FirstOrDefault(p => p.definition.id == id);
		}
	}

	public class PurchaseEventArgs
	{
		internal PurchaseEventArgs(Product purchasedProduct)
		{
			this.purchasedProduct = purchasedProduct;
		}

		public Product purchasedProduct { get; private set; }
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product i, PurchaseFailureReason p);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product, string payload);
		void ConfirmPendingPurchase(Product product);
	}

	public interface IStoreExtension
	{
	}

	public interface IAppleExtensions : IStoreExtension
	{
		void RestoreTransactions(Action<bool> callback);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T>() where T : IStoreExtension;
	}

	public interface IPurchasingModule
	{
	}

	public class StandardPurchasingModule : IPurchasingModule
	{
		public static StandardPurchasingModule Instance()
		{
			// A new module every call in this stub; Unity IAP returns one shared instance.
			return new StandardPurchasingModule();
		}
	}

	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
		{
			// The modules are ignored in this stub; in Unity IAP they decide which store the
			// configuration uses.
			return new ConfigurationBuilder();
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			products.Add(new ProductDefinition(id, type));
			return this;
		}
	}

	[Serializable]
	public class ProductCatalogItem
	{
		public string id;
		public ProductType type;
	}

	/// <summary>The products defined for the store: the JSON TextAsset at Resources "IAPProductCatalog".</summary>
	[Serializable]
	public class ProductCatalog
	{
		public List<ProductCatalogItem> products = new List<ProductCatalogItem>();

		public ICollection<ProductCatalogItem> allProducts
		{
			get { return products; }
		}

		public static ProductCatalog LoadDefaultCatalog()
		{
			TextAsset asset = Resources.Load<TextAsset>("IAPProductCatalog");
			return asset == null ? new ProductCatalog() : JsonUtility.FromJson<ProductCatalog>(asset.text);
		}
	}

	public static class IAPConfigurationHelper
	{
		public static void PopulateConfigurationBuilder(ref ConfigurationBuilder builder, ProductCatalog catalog)
		{
			foreach (ProductCatalogItem item in catalog.allProducts)
			{
				builder.AddProduct(item.id, item.type);
			}
		}
	}

	public static class UnityPurchasing
	{
		/// <summary>The store answers at once: OnInitialized, or OnInitializeFailed when no product is defined.</summary>
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			if (builder.products.Count == 0)
			{
				listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
				return;
			}
			StandInStore store = new StandInStore(listener, builder.products.Select(d => new Product(d)));
			listener.OnInitialized(store, store);
		}
	}

	/// <summary>The store behind the stand-in. Test API: PayNextPurchase().</summary>
	public class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions
	{
		static bool s_PayNext;
		readonly IStoreListener m_Listener;
		readonly List<Product> m_Pending = new List<Product>();

		internal StandInStore(IStoreListener listener, IEnumerable<Product> products)
		{
			m_Listener = listener;
			this.products = new ProductCollection(products);
		}

		/// <summary>Test API: the next purchase started is paid.</summary>
		public static void PayNextPurchase()
		{
			s_PayNext = true;
		}

		public ProductCollection products { get; private set; }

		/// <summary>Unpaid unless PayNextPurchase() was called: then the product gets a receipt and goes to
		/// ProcessPurchase, and stays pending until confirmed when that answers Pending.</summary>
		public void InitiatePurchase(Product product, string payload)
		{
			if (product == null || products.WithID(product.definition.id) != product)
			{
				m_Listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
				return;
			}
			if (!s_PayNext)
			{
				m_Listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				return;
			}
			s_PayNext = false;
			product.receipt = "{\"Store\":\"StandIn\",\"TransactionID\":\"" + Guid.NewGuid().ToString("N") + "\",\"Payload\":\"" + payload + "\"}";
			Deliver(product);
		}

		void Deliver(Product product)
		{
			if (m_Listener.ProcessPurchase(new PurchaseEventArgs(product)) == PurchaseProcessingResult.Pending)
			{
				if (!m_Pending.Contains(product))
				{
					m_Pending.Add(product);
				}
			}
			else
			{
				m_Pending.Remove(product);
			}
		}

		public void ConfirmPendingPurchase(Product product)
		{
			m_Pending.Remove(product);
		}

		public T GetExtension<T>() where T : IStoreExtension
		{
			return (T)(object)this;
		}

		/// <summary>Purchases paid but not yet confirmed go to ProcessPurchase again.</summary>
		public void RestoreTransactions(Action<bool> callback)
		{
			foreach (Product p in m_Pending.ToArray())
			{
				Deliver(p);
			}
			callback(true);
		}
	}
}
