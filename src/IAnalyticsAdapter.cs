/*
 * Base class for analytics back ends: one Init call, then events, optionally with parameters or
 * marked as timed.
 */
using System.Collections.Generic;

public abstract class IAnalyticsAdapter
{
	public abstract void Init ();
	public abstract void TrackEvent (eEvent e, bool timed = false);
	public abstract void TrackEvent (eEvent e, Dictionary<string, string> par, bool timed = false);
}
