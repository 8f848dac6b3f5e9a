// Stand-in for Unity's in-app purchasing, a billing service that is not rebuilt. Initialize hands
// the listener the configured products (available, titled by their ids, no price, no receipt);
// every purchase it is asked for answers unpaid: the payment is declined.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public enum FakeStoreUIMode { Default, StandardUser, DeveloperUser }
	public enum ProductType { Consumable, NonConsumable, Subscription }
	public enum PurchaseProcessingResult { Complete, Pending }
	public enum PurchaseFailureReason { PurchasingUnavailable, ProductUnavailable, PaymentDeclined, UserCancelled, Unknown }
	public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

	public class StandardPurchasingModule
	{
		public FakeStoreUIMode useFakeStoreUIMode;
		public static StandardPurchasingModule Instance () { return new StandardPurchasingModule(); }
	}

	public interface IGooglePlayConfiguration
	{
		void SetPublicKey (string key);
	}

	public static class GooglePlay
	{
		public const string Name = "GooglePlay";
	}

	public class IDs : IEnumerable
	{
		Dictionary<string, string> ids = new Dictionary<string, string>();
		public void Add (string id, string store) { ids[store] = id; }
		public IEnumerator GetEnumerator () { return ids.GetEnumerator(); }
	}

	public class ConfigurationBuilder : IGooglePlayConfiguration
	{
		internal List<Product> products = new List<Product>();
		public static ConfigurationBuilder Instance (StandardPurchasingModule module) { return new ConfigurationBuilder(); }
		public T Configure<T> () { return (T)(object)this; }
		/// <summary>
		/// Ignores the key in this stub, so no receipt is validated against it.
		/// </summary>
		public void SetPublicKey (string key) { }

		/// <summary>
		/// storeIDs is ignored here; the real builder maps the product to each store's own id.
		/// </summary>
		public void AddProduct (string id, ProductType type, IDs storeIDs)
		{
			products.Add(new Product { definition = new ProductDefinition { id = id, type = type }, metadata = new ProductMetadata { localizedTitle = id }, availableToPurchase = true });
		}
	}

	public class ProductDefinition
	{
		public string id;
		public ProductType type;
	}

	public class ProductMetadata
	{
		public string localizedTitle;
		public string localizedPriceString = string.Empty;
	}

	public class Product
	{
		public ProductDefinition definition;
		public ProductMetadata metadata;
		public bool availableToPurchase;
		public bool hasReceipt;
	}

	public class ProductCollection
	{
		public Product[] all;
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct;
		public PurchaseEventArgs (Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase (string productId);
	}

	public interface IExtensionProvider { }

	public interface IStoreListener
	{
		void OnInitialized (IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed (InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs e);
		void OnPurchaseFailed (Product item, PurchaseFailureReason r);
	}

	public class StoreController : IStoreController, IExtensionProvider
	{
		IStoreListener listener;
		public ProductCollection products { get; private set; }

		public StoreController (IStoreListener listener, Product[] all)
		{
			this.listener = listener;
			products = new ProductCollection { all = all };
		}

		public void InitiatePurchase (string productId)
		{
			listener.OnPurchaseFailed(System.Array.Find(products.all, p => p.definition.id == productId), PurchaseFailureReason.PaymentDeclined);
		}
	}

	public static class UnityPurchasing
	{
		/// <summary>
		/// Answers before it returns here; Unity's Initialize reports back later, once the store
		/// has replied.
		/// </summary>
		public static void Initialize (IStoreListener listener, ConfigurationBuilder builder)
		{
			if (builder.products.Count == 0) {
				listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
				return;
			}
			StoreController store = new StoreController(listener, builder.products.ToArray());
			listener.OnInitialized(store, store);
		}
	}
}

namespace UnityEngine.Purchasing.Security
{
	public class CrossPlatformValidator { }
}
