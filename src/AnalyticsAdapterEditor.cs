/*
 * Analytics adapter whose tracking calls do nothing; Init stays subscribed to the connection event
 * while offline and unsubscribes once online.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnalyticsAdapterEditor : IAnalyticsAdapter
{
	public override void Init ()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			PluginManager.OnConnectionOpened += Init;
			return;
		}
		PluginManager.OnConnectionOpened -= Init;
	}
	
	public override void TrackEvent (eEvent e, bool timed = false)
	{
	}
	public override void TrackEvent (eEvent e, Dictionary<string, string> par, bool timed = false)
	{
	}
}
