/*
 * Holds one level's look: light, fog, ambient, skybox, lens flare, shadows, bloom and water
 * settings. Its field initialisers are overwritten, because the constructor copies every argument
 * into its matching field. ApplyLevelData then pushes the light, fog, ambient, skybox and flare
 * values into the scene. It does this through RoadGenerator.Instance, RenderSettings and objects
 * found by name. The constructor stores the particle, shadow, bloom, LUT and water values but does
 * not apply them.
 */
using UnityEngine;


public class LevelData {

	public string Name = "Level";
	public eLevel LevelType;
	public int Price;

	//Light
	public Color DirectionalLightColor = Color.white;
	public float DirectionalLightIntensity = 1.0f;
	public Vector3 DirectionalLightRotation = Vector3.zero;

	//Fog
	public Color FogColor = Color.white;
	public float FogStart = 100f;
	public float FogEnd = 300f;

	//SkyBox
	public string SkyboxName = string.Empty;
	public string SkyboxName2 = string.Empty;

	public float Ambient = 1.0f;
	public Color AmbientColor;

	public bool NeedFlashLight = false;
	public string LensFlareName= string.Empty;

	//ParticleId
	public int ParticleId = -1;

	public bool NeedShadow = true;

	//PostProcessing


	public string LutTexture= string.Empty;
	public float BloomIntensity;
	public float BloomTreshold;
	public float BloomSize;


	public string WaterCubemap= string.Empty;
	public Color WaterColor= Color.gray;
	public Color WaterReflColor = Color.gray;
	public Color WaterFog = Color.white;
	public float WaterFogStart;
	public float WaterFogEnd;

	public LevelData(
		eLevel levelType,
		string name,
		int price,

		Color directionalLightColor,
		float directionalLightIntensity,
		Vector3 directionalLightRotation,

		Color fogColor,
		float fogStart,
		float fogEnd,
		bool needFlashLight,

		string skyBoxName,
		string skyBoxName2,

		float ambient,
		Color ambienColor,

		string lensFlareName,

		int particleId,
		bool needShadow,

		float bloomIntensity,
		float bloomTreshold,
		float bloomSize,
		string lutTexture,

		string waterCubemap,
		Color waterColor,
		Color waterReflColor,
		Color waterFog,
		float waterFogStart,
		float waterFogEnd)
	{
		LevelType = levelType;
		Name = name;

		Price = price;

		DirectionalLightColor = directionalLightColor;
		DirectionalLightIntensity = directionalLightIntensity;
		DirectionalLightRotation = directionalLightRotation;

		FogColor = fogColor;
		FogStart = fogStart;
		FogEnd = fogEnd;

		NeedFlashLight = needFlashLight;

		SkyboxName = skyBoxName;
		SkyboxName2 = skyBoxName2;
 	
		Ambient = ambient;
		AmbientColor = ambienColor;

		LensFlareName = lensFlareName;

		ParticleId = particleId;

		NeedShadow = needShadow;

		//Post Process
		BloomIntensity = bloomIntensity;
		BloomSize = bloomSize;
		BloomTreshold = bloomTreshold;
		LutTexture = lutTexture;
	
		WaterColor = waterColor;
		WaterCubemap = waterCubemap;
		WaterReflColor = waterReflColor;
		WaterFog = waterFog;
		WaterFogStart = waterFogStart;
		WaterFogEnd = waterFogEnd;
	}

	// Apply Environment
	public void ApplyLevelData(){
		// Directional Light
		RoadGenerator.Instance.directionalLight.color = DirectionalLightColor;
		RoadGenerator.Instance.directionalLight.transform.eulerAngles = DirectionalLightRotation;
		RoadGenerator.Instance.directionalLight.intensity = DirectionalLightIntensity;

		// The flare object is shown only when NeedFlashLight is false.
		RoadGenerator.Instance.lensFlare.gameObject.SetActive( !NeedFlashLight );

		//Fog
		RenderSettings.fogColor = FogColor;	
		RenderSettings.fogStartDistance = FogStart;
		RenderSettings.fogEndDistance = FogEnd;

		//Ambient
		RenderSettings.ambientIntensity = Ambient;
		RenderSettings.ambientSkyColor = AmbientColor;

		//SkyBox
		// Resources.Load gives null for an unknown or empty name, which then leaves the scene
		// without a skybox.
		RenderSettings.skybox = Resources.Load<Material> (User.Shadows ? SkyboxName2 : SkyboxName);

		// Lens Flares
		var lf = GameObject.Find ("LensFlares");
		var ld = GameObject.Find ("LensDirt");

		// An empty flare name turns the lens dirt off, but it is never turned back on here.
		if (ld != null && LensFlareName == string.Empty) {
			ld.SetActive (false);
		}

		if (lf != null) {
			for (int i = 0; i < lf.transform.childCount; i++) {
				var child = lf.transform.GetChild (i);
				// Only the child whose name matches LensFlareName stays active, so an empty name
				// disables every child with a name.
				child.gameObject.SetActive (child.name == LensFlareName);
			}
		}

		// This frees assets no longer referenced, such as the skybox material that was just
		// replaced.
		Resources.UnloadUnusedAssets ();
	}
}
