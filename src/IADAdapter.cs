/*
 * Base class for the ad-network adapters. Subclasses implement the show and cache calls, each
 * reporting success as a bool, and signal rewards and finished videos through the protected
 * helpers. Unlike the store adapter's events, these events belong to each instance, so handlers
 * must be attached to the adapter in use.
 */
using System;

public enum eAdNetwork
{
	Vungle
}

/// <summary>
/// An ad network; the game subscribes to its events to pay rewards.
/// </summary>
public abstract class IADAdapter
{
	public eAdNetwork adNetwork;

	public event Action<int> OnVirtualCurrencyEarnedEvent;
	public event Action OnVideoAdFinishedEvent;

	public abstract void Init ();
	public abstract bool IsVideoAdAvailable ();
	public abstract bool IsImpressionVisible ();
	public abstract bool ShowVideoAd ();
	public abstract bool CacheVideoAd ();
	public abstract bool IsOfferwallAvailable ();
	public abstract bool ShowOfferwall ();
	public abstract bool CacheFullscreenAd ();
	public abstract bool CacheFullscreenAd (string placement);
	public abstract bool CacheMoregames ();
	public abstract bool ShowFullscreenAd ();
	public abstract bool ShowFullscreenAd (string placement);
	public abstract bool ShowMoregames ();

	protected void OnVirtualCurrencyEarned (int amount)
	{
		if (OnVirtualCurrencyEarnedEvent != null)
			OnVirtualCurrencyEarnedEvent(amount);
	}

	protected void OnVideoAdFinished ()
	{
		if (OnVideoAdFinishedEvent != null)
			OnVideoAdFinishedEvent();
	}
}
