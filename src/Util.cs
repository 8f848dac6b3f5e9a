using UnityEngine;

/// <summary>
/// The game's helpers.
/// </summary>
public static class Util
{
	/// <summary>
	/// Speeds come in km/h; the cockpit shows them as whole mph.
	/// </summary>
	public static int GetConvertedSpeed(int speed)
	{
		return (int)(speed * 0.621371f);
	}

	/// <summary>
	/// Cubic Hermite point between p0 (t = 0) and p1 (t = 1) with tangents m0 and m1.
	/// </summary>
	public static Vector3 Hermite(Vector3 p0, Vector3 m0, Vector3 p1, Vector3 m1, float t)
	{
		float t2 = t * t, t3 = t2 * t;
		return p0 * (2 * t3 - 3 * t2 + 1) + m0 * (t3 - 2 * t2 + t) + p1 * (3 * t2 - 2 * t3) + m1 * (t3 - t2);
	}
}
