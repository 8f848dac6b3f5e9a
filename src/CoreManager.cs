/// <summary>
/// Holds how often a local notification repeats: never, daily or weekly.
/// </summary>
public class CoreManager
{
	public enum eNotificationRepeatInterval
	{
		None,
		Day,
		Week
	}
}
