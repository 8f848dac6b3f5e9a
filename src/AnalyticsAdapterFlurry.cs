/*
 * Sends analytics to Flurry. Init waits for connectivity, then tags the user with the device
 * identifier and starts a session with the platform API key.
 */
using System.Collections.Generic;
using Prime31;

public class AnalyticsAdapterFlurry : IAnalyticsAdapter
{
	private bool initied;
	
	public override void Init ()
	{
		PluginManager.OnConnectionOpened -= Init;
		if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.NotReachable)
		{
			PluginManager.OnConnectionOpened += Init;
			return;
		}
		
		initied = true;
		FlurryAnalytics.setUserID(UnityEngine.SystemInfo.deviceUniqueIdentifier);
		FlurryAnalytics.startSession(PlatformData.FlurryApiKey, false);
	}
	
	public override void TrackEvent (eEvent e, bool timed = false)
	{
		// The eEvent name becomes the Flurry event name, and timed marks it as a timed event.
		FlurryAnalytics.logEvent(e.ToString(), timed);
	}
	public override void TrackEvent (eEvent e, Dictionary<string, string> par, bool timed = false)
	{
		FlurryAnalytics.logEvent(e.ToString(), par, timed);
	}
}
