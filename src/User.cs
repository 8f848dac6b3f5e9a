using UnityEngine;

/// <summary>
/// The player's saved state, kept in PlayerPrefs.
/// </summary>
public static class User
{
	public static bool Shadows {
		get { return PlayerPrefs.GetInt("Shadows", 0) == 1; }
		set { PlayerPrefs.SetInt("Shadows", value ? 1 : 0); }
	}

	public static int GetBikeLevel(int bikeType, eUpgrade upgrade)
	{
		return PlayerPrefs.GetInt("Bike" + bikeType + "_" + upgrade, 0);
	}
}
