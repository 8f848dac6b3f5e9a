/*
 * Lists the products that can be bought and holds each one's store text; the price is a display
 * string, not a number.
 */
namespace Brirario.IAP.Product
{
	/// <summary>
	/// The game's products.
	/// </summary>
	public enum eIAP
	{
		CashPack,
		PremiumMembership
	}

	public class IAPProduct
	{
		public string title;
		public string description;
		public string price;

		public IAPProduct(string title, string description, string price)
		{
			this.title = title;
			this.description = description;
			this.price = price;
		}
	}
}
