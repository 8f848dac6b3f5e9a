using System.Collections.Generic;

public class BikeData
{
	public int ID;
	/// <summary>
	/// Top speed by speed-upgrade level.
	/// </summary>
	public float[] MaxSpeed;

	public BikeData(int id, float[] maxSpeed)
	{
		ID = id;
		MaxSpeed = maxSpeed;
	}
}

/// <summary>
/// Bike table; entries are looked up by their ID.
/// </summary>
public static class BikeDatas
{
	public static List<BikeData> datas = new List<BikeData>()
		{
			new BikeData(0, new float[] { 160, 170, 180, 190, 200 }),
		};

	public static BikeData GetBikeDataByID(int id)
	{
		return datas.Find(d => d.ID == id);
	}
}
