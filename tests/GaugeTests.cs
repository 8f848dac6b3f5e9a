/*
 * Drives the cockpit gauges, the frame-time display, the speed-air effect and the texture scroller
 * through simulated frames, then reads their texts, angles, particle settings and material
 * offsets.
 */
using UnityEngine;
using Xunit;

public class GaugeTests : SceneTest
{
	/// <summary>
	/// With withTexts false only the speed text exists, so the gear and RPM texts stay null and
	/// UpdateCock must run without them.
	/// </summary>
	CockPit5 Cockpit (bool withTexts)
	{
		CockPit5 cockpit = new GameObject("CockPit").AddComponent<CockPit5>();
		cockpit.mph_txt = new GameObject("mph").AddComponent<TextMesh>();
		if (withTexts) {
			cockpit.gear_txt = new GameObject("gear").AddComponent<TextMesh>();
			cockpit.RPM_txt = new GameObject("RPM").AddComponent<TextMesh>();
		}
		cockpit.rotate = new GameObject("Needle").transform;
		cockpit.wheel = new GameObject("Wheel").transform;
		return cockpit;
	}

	[Fact]
	public void CockpitShowsMphGearBarsNeedleAndWheel ()
	{
		CockPit5 cockpit = Cockpit(true);
		// 120 frames of 1/30 s is four seconds of game time, long enough for the eased needle to
		// settle on its target.
		for (int i = 0; i < 120; i++) {
			Engine.Frame(1 / 30f);
			cockpit.UpdateCock(0.2f, 100, 3);
		}
		cockpit.SetWheel(-0.5f);
		Assert.Equal("62", cockpit.mph_txt.text);
		Assert.Equal("3", cockpit.gear_txt.text);
		Assert.Equal("111", cockpit.RPM_txt.text);
		// The needle sits 0.2 × 220 = 44 degrees back from 360, so z reads 316.
		Assert.Equal(360 - 0.2f * 220, cockpit.rotate.localEulerAngles.z, 0.1f);
		// SetWheel(-0.5) is expected to show as 345, that is -15 degrees on the y axis.
		Assert.Equal(360 - 15, cockpit.wheel.localEulerAngles.y, 0.01f);
	}

	[Fact]
	public void RpmBarsCapAtFourteenAndNeedleEases ()
	{
		CockPit5 cockpit = Cockpit(false);
		Engine.Frame(1 / 30f);
		cockpit.UpdateCock(1.5f, 0, 1);
		// After a single 1/30 s frame the needle shows 1.5 / 3 × 220 = 110 degrees, so z is 250,
		// short of the full 1.5 × 220 turn.
		Assert.Equal(360 - 1.5f / 3 * 220, cockpit.rotate.localEulerAngles.z, 0.1f);
		// RPM_txt is attached only now, so the call above ran with every optional text null.
		cockpit.RPM_txt = new GameObject("RPM").AddComponent<TextMesh>();
		cockpit.UpdateCock(0.5f, 0, 1);
		Assert.Equal("1111111", cockpit.RPM_txt.text);
		cockpit.UpdateCock(3, 0, 1);
		// Input 3 still gives 14 bars, the cap named by the test.
		Assert.Equal("11111111111111", cockpit.RPM_txt.text);
	}

	[Fact]
	public void FpsDisplayDrawsSmoothedFrameTime ()
	{
		new GameObject("FPS").AddComponent<FPSDisplay>();
		string labels = Capture(() => {
			for (int i = 0; i < 100; i++)
				Engine.Frame(1 / 30f);
		});
		// 100 frames of 1/30 s let the smoothed frame time settle at 33.3 ms; removing carriage
		// returns keeps the check independent of line endings.
		Assert.EndsWith("33.3 ms (30 fps)\n", labels.Replace("\r", ""));
	}

	[Fact]
	public void SpeedAirFollowsCameraOnlyAboveFifty ()
	{
		Camera camera = new GameObject("Main Camera").AddComponent<Camera>();
		GameObject air = new GameObject("FX_SpeedAir");
		ParticleSystem particles = air.AddComponent<ParticleSystem>();
		FX_SpeedAir speedAir = air.AddComponent<FX_SpeedAir>();
		speedAir.Set(100);
		camera.transform.position = new Vector3(1, 2, 3);
		Engine.Frame(1 / 30f);
		Assert.True(air.activeSelf);
		Assert.Equal(100, particles.startSpeed);
		Assert.Equal(3, particles.startSize);
		// The effect follows the camera with 15 added on z: 3 + 15 = 18.
		Assert.Equal(new Vector3(1, 2, 18), air.transform.position);

		speedAir.Set(40);
		camera.transform.position = new Vector3(0, 0, 50);
		Engine.Frame(1 / 30f);
		Assert.False(air.activeSelf);
		// At speed 40 the effect is switched off and keeps its last position although the camera
		// moved.
		Assert.Equal(new Vector3(1, 2, 18), air.transform.position);
	}

	[Fact]
	public void MaterialOffsetScrollsBySpeed ()
	{
		MaterialOffset scroll = new GameObject("Water").AddComponent<MaterialOffset>();
		scroll.mat = new Material();
		scroll.speedY = -2;
		for (int i = 0; i < 30; i++)
			Engine.Frame(1 / 30f);
		// 30 frames of 1/30 s is one second, so speedY of -2 gives a y offset of -2.
		Vector2 offset = scroll.mat.GetTextureOffset("_BumpMap");
		Assert.Equal(1, offset.x, 0.001f);
		Assert.Equal(-2, offset.y, 0.001f);
	}
}
