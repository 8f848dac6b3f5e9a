// Stand-in for the Vungle ad SDK, an ad service that is not rebuilt: it shows nothing. Once init
// has been called an advert is always available, and playing one finishes it as a completed view.
using System;

public class AdFinishedEventArgs
{
	public bool IsCompletedView;
}

public static class Vungle
{
	static bool initialized;

	public static event Action<AdFinishedEventArgs> onAdFinishedEvent;

	public static void init (string androidAppId, string iosAppId, string windowsAppId)
	{
		initialized = true;
	}

	public static bool isAdvertAvailable ()
	{
		return initialized;
	}

	public static void playAd (bool incentivized, string user, int orientation)
	{
		if (initialized && onAdFinishedEvent != null)
			onAdFinishedEvent(new AdFinishedEventArgs { IsCompletedView = true });
	}
}
