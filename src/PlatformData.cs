using UnityEngine.Purchasing;

/// <summary>
/// The game's platform settings. The ids and keys are placeholders: put the game's own accounts here.
/// </summary>
public static class PlatformData
{
	public static string VungleAppId = "VUNGLE_APP_ID";
	public static string FlurryApiKey = "FLURRY_API_KEY";
	public static string PublicKey = "GOOGLE_PLAY_PUBLIC_KEY";

	/// <summary>
	/// Store id of each eIAP, in eIAP's order.
	/// </summary>
	public static string[] IAPs = { "cash_pack", "premium_membership" };
	public static ProductType[] Types = { ProductType.Consumable, ProductType.NonConsumable };
}
