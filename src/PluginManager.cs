using UnityEngine;
using Brirario.IAP;

/// <summary>
/// Creates and starts the plug-ins; the game calls them through its static members.
/// </summary>
public class PluginManager : MonoBehaviour
{
	/// <summary>
	/// Raised on the frame at which the internet turns reachable.
	/// </summary>
	public static event System.Action OnConnectionOpened;

	public static IADAdapter adAdapter;
	public static IAnalyticsAdapter analyticsAdapter;
	public static ICoreAdapter coreAdapter;
	public static IIAPAdapter iapAdapter;

	NetworkReachability lastReachability;

	void Awake () {
		lastReachability = Application.internetReachability;
		adAdapter = new AdAdapterVungle();
		adAdapter.Init();
		if (Application.isEditor)
			analyticsAdapter = new AnalyticsAdapterEditor();
		else
			analyticsAdapter = new AnalyticsAdapterFlurry();
		analyticsAdapter.Init();
		coreAdapter = new CoreAdapterEditor();
		iapAdapter = new IAPAdapterGP();
		iapAdapter.Init();
	}

	void Update () {
		bool opened = lastReachability == NetworkReachability.NotReachable && Application.internetReachability != NetworkReachability.NotReachable;
		lastReachability = Application.internetReachability;
		if (opened && OnConnectionOpened != null)
			OnConnectionOpened();
	}
}
