/*
 * Core adapter for the editor whose platform services are empty or return fixed values; only
 * AskForReview runs any logic, and it ends without showing a prompt either way.
 */
using UnityEngine;
using System;

public class CoreAdapterEditor : ICoreAdapter
{
	string cloudData = string.Empty;
	
	protected override void Init ()
	{
	}

	public override void AskForReview(int launchesUntilPromt, float hoursUntilFirstPromt, float hoursBetweenPrompts, string title, string IngameMessage)
	{
		if (PlayerPrefs.GetInt ("RateNever", 0) == 1)
				return;
				string s = PlayerPrefs.GetString ("LastRate", "no");
				if (s != "no") {
						// LastRate must hold a string DateTime.Parse can read; the method returns
						// if fewer than hoursBetweenPrompts*60 minutes have passed, so 1.5 hours
						// gives 90 minutes, while the int cast truncates 0.01 hours to 0.
						DateTime d = DateTime.Parse (s);
            if ((DateTime.Now - d).TotalMinutes < (int)(hoursBetweenPrompts * 60))
                return;
        }
	}
	
	public override bool IsCracked ()
	{
		return false;
	}
	
	public override string GetCloudData ()
	{
		return cloudData;
	}
	
	public override void LoadCloudData ()
	{
	}
	
	public override string GetStoreLink ()
	{
		return "Editor";
	}
	
	public override void RegisterPushnotification ()
	{
	}
	public override void ReviewNow ()
	{
	}
	
	public override void SaveCloudData (string data)
	{
		
	}
	public override void SendLocalNotification (float seconds, string message, CoreManager.eNotificationRepeatInterval repeat)
	{
	}
}
