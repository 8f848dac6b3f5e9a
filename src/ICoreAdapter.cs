/// <summary>
/// The platform's core services; an adapter starts itself when it is created.
/// </summary>
public abstract class ICoreAdapter
{
	/// <summary>
	/// Init runs inside the base constructor. At that point the subclass's field initializers have
	/// run but its constructor body has not, so Init must not rely on anything that body sets. This
	/// is also why PluginManager never calls Init on the core adapter itself.
	/// </summary>
	protected ICoreAdapter ()
	{
		Init();
	}

	protected abstract void Init ();
	public abstract void AskForReview (int launchesUntilPromt, float hoursUntilFirstPromt, float hoursBetweenPrompts, string title, string IngameMessage);
	public abstract bool IsCracked ();
	public abstract string GetCloudData ();
	public abstract void LoadCloudData ();
	public abstract void SaveCloudData (string data);
	public abstract string GetStoreLink ();
	public abstract void RegisterPushnotification ();
	public abstract void ReviewNow ();
	public abstract void SendLocalNotification (float seconds, string message, CoreManager.eNotificationRepeatInterval repeat);
}
