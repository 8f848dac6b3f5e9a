using UnityEngine;

[System.Serializable]
public class Bike
{
	public int bikeType;
}

/// <summary>
/// The player's bike.
/// </summary>
public class BikeController : MonoBehaviour
{
	public static BikeController Instance;
	/// <summary>
	/// Seconds between two recorded ghost samples.
	/// </summary>
	public static float recordTime = 0.1f;
	public Bike bike = new Bike();

	void Awake () {
		Instance = this;
	}
}
