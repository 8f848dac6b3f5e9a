using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One recorded sample of a ride: pos.x across the road, pos.y along it, rot in Euler degrees.
/// </summary>
[System.Serializable]
public class BikePoint
{
	public Vector2 pos;
	public Vector3 rot;
}

/// <summary>
/// A recorded ride, sampled every BikeController.recordTime seconds.
/// </summary>
[System.Serializable]
public class GhostData
{
	public List<BikePoint> bps = new List<BikePoint>();
	public float finishTime;
}
