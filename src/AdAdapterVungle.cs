/*
 * Wraps the Vungle plugin as an ad adapter that serves only video and fullscreen ads, while
 * offerwall, moregames and impression queries return false. Init waits until a connection opens,
 * then starts the SDK and hooks the ad-finished event. That handler restores the volume saved by
 * the show methods and grants one currency unit for a completed view.
 */
using UnityEngine;

public class AdAdapterVungle : IADAdapter
{
	private bool initied;
	private float originalVolume;

	public override void Init ()
	{
		// Unsubscribing first keeps handlers from stacking up when Init runs again from the
		// connection event.
		PluginManager.OnConnectionOpened -= Init;
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			PluginManager.OnConnectionOpened += Init;
			return;
		}
		adNetwork = eAdNetwork.Vungle;
		initied = true;
		Vungle.init(PlatformData.VungleAppId, PlatformData.VungleAppId, string.Empty);
		Vungle.onAdFinishedEvent += (AdFinishedEventArgs arg) => {
			AudioListener.volume = originalVolume;
			if (arg.IsCompletedView)
			{
				OnVirtualCurrencyEarned(1);
				OnVideoAdFinished();
			}
		};
	}
	
	public override bool IsVideoAdAvailable ()
	{
		if (!initied)
			return false;
		if (Application.internetReachability == NetworkReachability.NotReachable)
			return false;
		return Vungle.isAdvertAvailable();
	}
	
	public override bool IsImpressionVisible ()
	{
		return false;
	}
	
	public override bool ShowVideoAd ()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable || !initied)
			return false;
		if (!IsVideoAdAvailable())
			return false;
		originalVolume = AudioListener.volume;
		// Audio stays muted until the finished handler restores originalVolume.
		AudioListener.volume = 0;	
		Vungle.playAd(true, "user-tag", 6);
		return true;
	}
	public override bool CacheVideoAd ()
	{
		return true;
	}
	
	public override bool IsOfferwallAvailable ()
	{
		return false;
	}
	
	public override bool ShowOfferwall ()
	{
		return false;
	}
	
	public override bool CacheFullscreenAd ()
	{
		// Only reports readiness, and asks the SDK to load nothing.
		return Vungle.isAdvertAvailable();
	}
	public override bool CacheFullscreenAd (string placement)
	{
		return Vungle.isAdvertAvailable();
	}
	public override bool CacheMoregames ()
	{
		return false;
	}
	
	public override bool ShowFullscreenAd ()
	{
		if (Vungle.isAdvertAvailable())
		{
			originalVolume = AudioListener.volume;
			Vungle.playAd(false, "user-tag", 6);
			return true;
		}
		else
			CacheFullscreenAd();
		return false;
	}
	
	public override bool ShowFullscreenAd (string placement)
	{
		return ShowFullscreenAd();
	}
	public override bool ShowMoregames ()
	{
		return false;
	}
}
