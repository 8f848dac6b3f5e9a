/*
 * Base class for the store adapters. Subclasses implement the abstract store calls and report
 * results through the protected On… helpers, which raise static events. Because the events are
 * static, one subscription hears every adapter instance and outlives any single adapter.
 */
using System;
using System.Collections.Generic;
using Brirario.IAP.Product;

namespace Brirario.IAP
{
	/// <summary>
	/// A store; the game's shop subscribes to its events, which any adapter raises.
	/// </summary>
	public abstract class IIAPAdapter
	{
		public static event Action<eIAP> OnPurchaseSuccessEvent;
		public static event Action<eIAP, string> OnPurchaseFailedEvent;
		public static event Action<Dictionary<eIAP, IAPProduct>> OnProductsArrivedEvent;

		public abstract void Init();
		public abstract void Purchase(eIAP id);
		public abstract void Consume(eIAP id);
		public abstract Dictionary<eIAP, IAPProduct> GetIAPs();
		public abstract bool IsAvailable();
		public abstract void RestorePurchase();

		protected void OnPurchaseSuccess(eIAP id)
		{
			// The null check means a result raised with no subscriber is dropped.
			if (OnPurchaseSuccessEvent != null)
				OnPurchaseSuccessEvent(id);
		}

		protected void OnPurchaseFailed(eIAP id, string reason)
		{
			if (OnPurchaseFailedEvent != null)
				OnPurchaseFailedEvent(id, reason);
		}

		protected void OnProductsArrived(Dictionary<eIAP, IAPProduct> products)
		{
			if (OnProductsArrivedEvent != null)
				OnProductsArrivedEvent(products);
		}
	}
}
