/*
 * Replays a recorded ghost of 150 samples laid along y and checks that it moves forward
 * monotonically, stops on the last sample and blends in from the side.
 */
using UnityEngine;
using Xunit;

public class GhostTests : SceneTest
{
	const int Samples = 150;

	/// <summary>
	/// Sample i sits at y = i, which the ghost shows as world z, so the last sample is at z 149.
	/// </summary>
	GhostBike Ghost ()
	{
		new GameObject("Bike").AddComponent<BikeController>();
		GameObject ghostObject = new GameObject("Ghost");
		GhostBike ghost = ghostObject.AddComponent<GhostBike>();
		ghost.renderer = ghostObject.AddComponent<Renderer>();
		ghost.wheels = new[] { new GameObject("Wheel").transform };
		GhostData record = new GhostData();
		for (int i = 0; i < Samples; i++)
			record.bps.Add(new BikePoint { pos = new Vector2(0, i) });
		ghost.SetGhostData(record);
		return ghost;
	}

	[Fact]
	public void GhostRunsForwardFromSampleThreeAndStopsAtTheEnd ()
	{
		GhostBike ghost = Ghost();
		float last = float.MinValue;
		for (int i = 0; i < 4 * Samples; i++) {
			Engine.Frame(1 / 30f);
			float z = ghost.transform.position.z;
			Assert.True(z >= last, "frame " + i + " went back from " + last + " to " + z);
			last = z;
			// Frame 300 is about ten seconds in, where z is expected between 103 and 104.
			if (i == 300)
				Assert.InRange(z, 103, 104);
		}
		// The extra frame after 600 must leave z unchanged, proving the ghost stopped.
		Engine.Frame(0.05f);
		Assert.Equal(last, ghost.transform.position.z);
		Assert.Equal(Samples - 1, last, 0.5f);
	}

	[Fact]
	public void GhostEasesInOverTenSecondsAndStaysAboveGround ()
	{
		GhostBike ghost = Ghost();
		Engine.Frame(0.05f);
		// One 0.05 s frame gives t = 0.005, that is 0.05 of ten seconds; x and the added z offset
		// both start at 5 and lerp to 0.
		Assert.Equal(Mathf.Lerp(5, 0, 0.005f), ghost.transform.position.x, 0.001f);
		Assert.Equal(3.5f + Mathf.Lerp(5, 0, 0.005f), ghost.transform.position.z, 0.001f);
		Assert.Equal(0.5f, ghost.transform.position.y);
		// 200 more frames bring the total to 10.05 s, past the ten-second blend, so x reaches 0.
		for (int i = 0; i < 200; i++)
			Engine.Frame(0.05f);
		Assert.Equal(0, ghost.transform.position.x, 0.001f);
	}
}
