// Stand-in for Unity IAP (billing; not the real store). Every purchase is declined and reported to
// the listener as failed. Only a test's own call to PayNextPurchase makes the next one paid, and
// then the listener processes it.
using System.Collections.Generic;
using System.Linq;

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

	public enum PurchaseFailureReason
	{
		PaymentDeclined,
		ProductUnavailable
	}

	public enum InitializationFailureReason
	{
		PurchasingUnavailable
	}

	public interface IPurchasingModule
	{
	}

	public interface IExtensionProvider
	{
	}

	public interface IStoreController
	{
		void InitiatePurchase(string productId);
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
	}

	public class ProductDefinition
	{
		public string id { get; internal set; }
	}

	public class Product
	{
		public ProductDefinition definition { get; internal set; }
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct { get; internal set; }
	}

	public class StandardPurchasingModule : IPurchasingModule
	{
		public static StandardPurchasingModule Instance()
		{
			return new StandardPurchasingModule();
		}
	}

	public class ConfigurationBuilder
	{
		internal readonly List<Product> products = new List<Product>();

		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
		{
			return new ConfigurationBuilder();
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			products.Add(new Product { definition = new ProductDefinition { id = id } });
			return this;
		}
	}

	public static class UnityPurchasing
	{
		class Store : IStoreController, IExtensionProvider
		{
			public IStoreListener listener;
			public List<Product> products;

			public void InitiatePurchase(string productId)
			{
				Product product = products.FirstOrDefault(p => p.definition.id == productId);
				if (product != null && paid)
				{
					paid = false;
					listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
				}
				else
				{
					listener.OnPurchaseFailed(product, product == null ? PurchaseFailureReason.ProductUnavailable : PurchaseFailureReason.PaymentDeclined);
				}
			}
		}

		static bool paid;

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			Store store = new Store { listener = listener, products = builder.products };
			// Calls OnInitialized before Initialize returns, unlike Unity IAP, which reports it
			// later, once the store answers.
			listener.OnInitialized(store, store);
		}

		/// <summary>
		/// For tests only: the next purchase is paid.
		/// </summary>
		public static void PayNextPurchase()
		{
			paid = true;
		}
	}
}
