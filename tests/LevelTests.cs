/*
 * Builds a road generator with its light, lens flare and flare objects, runs one frame, and checks
 * that it applies the chosen level's light, fog, ambient, skybox and flare settings.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	/// <summary>
	/// Set by Play so each test can inspect the built objects afterwards.
	/// </summary>
	RoadGenerator road;
	GameObject flares, dirt;

	/// <summary>
	/// The level is set before the single frame so the generator applies it on that frame; the
	/// returned row is indexed by the enum value.
	/// </summary>
	LevelData Play (eLevel level)
	{
		road = new GameObject("Road").AddComponent<RoadGenerator>();
		road.directionalLight = new GameObject("Directional Light").AddComponent<Light>();
		road.lensFlare = new GameObject("LensFlare").AddComponent<LensFlare>();
		flares = new GameObject("LensFlares");
		// Child 0 is LensFlare1 and child 1 is LensFlare3, which the tests read by index.
		foreach (string name in new[] { "LensFlare1", "LensFlare3" })
			new GameObject(name).transform.SetParent(flares.transform);
		dirt = new GameObject("LensDirt");
		road.level = level;
		Engine.Frame(1 / 30f);
		return LevelDatas.datas[(int)level];
	}

	[Fact]
	public void RoadGeneratorAppliesItsLevel ()
	{
		LevelData data = Play(eLevel.CityNightOvercast);
		Assert.Equal(eLevel.CityNightOvercast, data.LevelType);
		Assert.Equal(data.DirectionalLightColor, road.directionalLight.color);
		Assert.Equal(0.6f, road.directionalLight.intensity);
		Assert.Equal(Quaternion.Euler(new Vector3(70, 70, 0)), road.directionalLight.transform.rotation);
		Assert.Equal(data.FogColor, RenderSettings.fogColor);
		Assert.Equal(-30, RenderSettings.fogStartDistance);
		Assert.Equal(170, RenderSettings.fogEndDistance);
		Assert.Equal(1, RenderSettings.ambientIntensity);
		Assert.Equal(data.AmbientColor, RenderSettings.ambientSkyColor);
		// With shadows left off, this level gets the overcast skybox.
		Assert.Equal("tropical_overcast", RenderSettings.skybox.name);
	}

	[Fact]
	public void ShadowsTakeTheSecondSkybox ()
	{
		// Set before Play, because the generator applies the level on the first frame.
		User.Shadows = true;
		Play(eLevel.Tropical);
		Assert.Equal("tropical_new_postfx", RenderSettings.skybox.name);
	}

	[Fact]
	public void OnlyTheLevelsFlareIsOn ()
	{
		Play(eLevel.Tropical);
		Assert.True(road.lensFlare.gameObject.activeSelf);
		// Tropical keeps only LensFlare3 on, and the lens dirt stays on too.
		Assert.False(flares.transform.GetChild(0).gameObject.activeSelf);
		Assert.True(flares.transform.GetChild(1).gameObject.activeSelf);
		Assert.True(dirt.activeSelf);
	}

	[Fact]
	public void FlashLightAndFlarelessLevelsTurnFlaresOff ()
	{
		// TropicalNight turns off the main flare, LensFlare3 and the lens dirt.
		Play(eLevel.TropicalNight);
		Assert.False(road.lensFlare.gameObject.activeSelf);
		Assert.False(flares.transform.GetChild(1).gameObject.activeSelf);
		Assert.False(dirt.activeSelf);
	}
}
