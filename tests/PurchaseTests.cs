/*
 * Starts the in-app purchase adapter with logging handlers on its static events, then checks the
 * product list, a declined purchase, and that a purchase or a receipt found at start is granted
 * only once.
 */
using System.Collections.Generic;
using Brirario.IAP;
using Brirario.IAP.Product;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class PurchaseTests : SceneTest
{
	/// <summary>
	/// Records every arrival, grant and failure in order, so the tests can compare the whole
	/// sequence.
	/// </summary>
	List<string> shop = new List<string>();

	public PurchaseTests ()
	{
		IIAPAdapter.OnProductsArrivedEvent += products => {
			foreach (KeyValuePair<eIAP, IAPProduct> p in products)
				shop.Add(p.Key + " " + p.Value.title);
		};
		IIAPAdapter.OnPurchaseSuccessEvent += id => shop.Add(id + " granted");
		IIAPAdapter.OnPurchaseFailedEvent += (id, reason) => shop.Add(id + " failed: " + reason);
		new GameObject("PluginManager").AddComponent<PluginManager>();
	}

	/// <summary>
	/// hasReceipt marks the cash pack as already owned when the store starts.
	/// </summary>
	static Product Cash (bool hasReceipt)
	{
		return new Product { definition = new ProductDefinition { id = PlatformData.IAPs[(int)eIAP.CashPack] }, hasReceipt = hasReceipt };
	}

	[Fact]
	public void ProductsArriveAndAPurchaseIsDeclined ()
	{
		Assert.True(PluginManager.iapAdapter.IsAvailable());
		PluginManager.iapAdapter.Purchase(eIAP.PremiumMembership);
		// The two products arrive first, then the purchase fails as declined, and the saved flag
		// stays 0.
		Assert.Equal(new[] { "CashPack cash_pack", "PremiumMembership premium_membership", "PremiumMembership failed: PaymentDeclined" }, shop);
		Assert.Equal(0, PlayerPrefs.GetInt("IAP_PremiumMembership", 0));
	}

	[Fact]
	public void ProcessedPurchaseIsGrantedOnce ()
	{
		IAPAdapterGP store = (IAPAdapterGP)PluginManager.iapAdapter;
		shop.Clear();
		// The same purchase processed twice must produce only one grant.
		store.ProcessPurchase(new PurchaseEventArgs(Cash(false)));
		store.ProcessPurchase(new PurchaseEventArgs(Cash(false)));
		Assert.Equal(new[] { "CashPack granted" }, shop);
	}

	[Fact]
	public void ReceiptAtStartIsGrantedOnce ()
	{
		IAPAdapterGP store = (IAPAdapterGP)PluginManager.iapAdapter;
		shop.Clear();
		// Two initializations, each carrying a receipted cash pack, must grant it only once.
		store.OnInitialized(new StoreController(store, new[] { Cash(true) }), null);
		store.OnInitialized(new StoreController(store, new[] { Cash(true) }), null);
		Assert.Equal(new[] { "CashPack granted" }, shop);
	}
}
