// Stand-in for Prime31's Flurry analytics SDK, an analytics service that is not rebuilt: each call
// writes what it is given as one line to standard output.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prime31
{
	public static class FlurryAnalytics
	{
		public static void setUserID (string userId)
		{
			Console.WriteLine("Flurry user " + userId);
		}

		public static void startSession (string apiKey, bool enableCrashReporting)
		{
			Console.WriteLine("Flurry session " + apiKey);
		}

		public static void logEvent (string eventName, bool isTimed)
		{
			Console.WriteLine("Flurry event " + eventName + (isTimed ? " timed" : string.Empty));
		}

		public static void logEvent (string eventName, Dictionary<string, string> parameters, bool isTimed)
		{
			logEvent(eventName + " {" + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)) + "}", isTimed);
		}
	}
}
