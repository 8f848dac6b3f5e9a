/*
 * Connects the game to Unity IAP on Google Play. Init registers each product id from PlatformData
 * and starts Unity Purchasing, which answers through the IStoreListener callbacks. OnInitialized
 * stores the controller, builds the list of purchasable products and grants items that already
 * have receipts, while ProcessPurchase grants new purchases. A PlayerPrefs flag per product limits
 * each grant to once, and store ids map to eIAP by their index in PlatformData.IAPs.
 */
using System.Collections.Generic;
using Brirario.IAP.Product;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;

namespace Brirario.IAP
{
    public class IAPAdapterGP : IIAPAdapter, IStoreListener
    {
		private IStoreController _m_Controller;
        private CrossPlatformValidator _validator;
        private bool _isInitiated;
        private Dictionary<eIAP, IAPProduct> products = new Dictionary<eIAP, IAPProduct>();

		
        public override void Init()
        {
            StandardPurchasingModule module = StandardPurchasingModule.Instance();
            module.useFakeStoreUIMode = FakeStoreUIMode.StandardUser;
            ConfigurationBuilder builder = ConfigurationBuilder.Instance(module);
            builder.Configure<IGooglePlayConfiguration>().SetPublicKey(PlatformData.PublicKey);
            // PlatformData.Types is read at the same index, so it must run parallel to IAPs.
            for (int i = 0; i < PlatformData.IAPs.Length; i++)
            {
                builder.AddProduct(PlatformData.IAPs[i], PlatformData.Types[i], new IDs { { PlatformData.IAPs[i], GooglePlay.Name } });
            }
			string id = Application.bundleIdentifier;
            UnityPurchasing.Initialize(this, builder);
        }

        public override void Purchase(eIAP id)
        {
			// Relies on _m_Controller, which is set only in OnInitialized.
			_m_Controller.InitiatePurchase(PlatformData.IAPs[(int)id]);
        }

        public override void Consume(eIAP id)
        {
        }

        public bool IsInitiated()
        {
            return _isInitiated;
        }

        public override Dictionary<eIAP, IAPProduct> GetIAPs()
        {
            return products;
        }

        public override bool IsAvailable()
        {
            return products != null && products.Count > 0;
        }
		
        public override void RestorePurchase()
        {
		}

		public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
		{
			_m_Controller = controller;
			products = new Dictionary<eIAP, IAPProduct>();
			foreach (var item in controller.products.all)
			{
				int id = -1;
				// Linear search in which the matching index is the eIAP value; if nothing matches,
				// id ends equal to IAPs.Length.
				for (id = 0; id < PlatformData.IAPs.Length; id++)
				{
					if (item.definition.id == PlatformData.IAPs[id])
						break;
				}
				// Only purchasable items are listed, but receipts below are honoured either way.
				if (item.availableToPurchase)
				{
					IAPProduct p = new IAPProduct(item.metadata.localizedTitle, string.Empty, item.metadata.localizedPriceString);
					products.Add((eIAP)id, p);
				}
				if (item.hasReceipt)
				{
					// The key is "IAP_" plus the enum name, and a value of 1 means the item was
					// already granted on this device.
					bool purchased = PlayerPrefs.GetInt("IAP_" + (eIAP)id, 0) == 1 ? true : false;
					if (!purchased)
					{
						OnPurchaseSuccess((eIAP)id);
						PlayerPrefs.SetInt("IAP_" + (eIAP)id, 1);
					}
				}
			}
			OnProductsArrived(products);
			// _isInitiated turns true only after listeners have received the product list.
			_isInitiated = true;
		}

		public void OnInitializeFailed(InitializationFailureReason error)
		{
			Debug.LogError("IAP failed to initialize!");
			switch (error)
			{
				case InitializationFailureReason.AppNotKnown:
					Debug.LogError("Is your App correctly uploaded on the relevant publisher console?");
					break;
				case InitializationFailureReason.PurchasingUnavailable:
					Debug.Log("Billing disabled!");
					break;
				case InitializationFailureReason.NoProductsAvailable:
					Debug.Log("No products available for purchase!");
					break;
			}
		}

		public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
		{
			int id = -1;
			for (id = 0; id < PlatformData.IAPs.Length; id++)
			{
				if (e.purchasedProduct.definition.id == PlatformData.IAPs[id])
					break;
			}

			// Uses the same once-per-product flag as OnInitialized, so a restored receipt and a
			// new purchase don't grant twice.
			bool purchased = PlayerPrefs.GetInt("IAP_" + (eIAP)id, 0) == 1 ? true : false;
			if (!purchased)
			{
				OnPurchaseSuccess((eIAP)id);
				PlayerPrefs.SetInt("IAP_" + (eIAP)id, 1);
			}
			else
			{
				return PurchaseProcessingResult.Complete;
			}
			// Both branches return Complete, which tells the store the transaction is finished.
			return PurchaseProcessingResult.Complete;
		}

		public void OnPurchaseFailed(UnityEngine.Purchasing.Product item, PurchaseFailureReason r)
		{
			int id = -1;
			for (id = 0; id < PlatformData.IAPs.Length; id++)
			{
				if (item.definition.id == PlatformData.IAPs[id])
					break;
			}
			// Forwards to the base overload, passing the failure reason as its enum name.
			OnPurchaseFailed((eIAP)id, r.ToString());
		}
    }
}
