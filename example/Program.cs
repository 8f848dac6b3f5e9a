// The start: plays the engine's part. It builds a small scene with the engine stand-in, plays
// frames at 1/30 s, then uses the plug-ins as the game does, and prints what each job produced.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brirario.IAP;
using Brirario.IAP.Product;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Order matters throughout: AddComponent runs Awake at once, while Start waits for the first
	/// Engine.Frame. Fields assigned right after AddComponent are therefore seen by Start but not
	/// by Awake.
	/// </summary>
	static void Main ()
	{
		Screen.width = 1920;
		Screen.height = 1080;
		// Set before PluginManager is added so that its Awake records the unreachable state. The
		// loop then switches to the local network after the first frame, so PluginManager.Update
		// on the second frame sees the change and raises OnConnectionOpened once.
		Application.internetReachability = NetworkReachability.NotReachable;
		// The store events are static and subscribed before the plug-ins exist, so anything the
		// store adapter raises while it starts is already heard.
		IIAPAdapter.OnProductsArrivedEvent += products => Console.WriteLine("products: " + string.Join(", ", products.Select(p => p.Key + " \"" + p.Value.title + "\"")));
		IIAPAdapter.OnPurchaseFailedEvent += (id, reason) => Console.WriteLine("purchase of " + id + " failed: " + reason);
		IIAPAdapter.OnPurchaseSuccessEvent += id => Console.WriteLine("purchase of " + id + " granted");

		Console.WriteLine("== Plug-ins start (offline)");
		new GameObject("PluginManager").AddComponent<PluginManager>();
		new GameObject("Main Camera").AddComponent<Camera>();

		RoadGenerator road = new GameObject("Road").AddComponent<RoadGenerator>();
		road.directionalLight = new GameObject("Directional Light").AddComponent<Light>();
		road.lensFlare = new GameObject("LensFlare").AddComponent<LensFlare>();
		// The flare children and LensDirt are not attached to the road; they exist in the scene by
		// name, and their on/off state is printed after the frames.
		GameObject flares = new GameObject("LensFlares");
		foreach (string flare in new[] { "LensFlare1", "LensFlare2", "LensFlare3" })
			new GameObject(flare).transform.SetParent(flares.transform);
		GameObject dirt = new GameObject("LensDirt");
		// This takes effect because RoadGenerator.Start, which looks up this level in LevelDatas
		// and applies it, only runs on the first frame.
		road.level = eLevel.TropicalSunset2;

		new GameObject("Bike").AddComponent<BikeController>();

		CockPit5 cockpit = new GameObject("CockPit").AddComponent<CockPit5>();
		cockpit.mph_txt = new GameObject("mph").AddComponent<TextMesh>();
		cockpit.gear_txt = new GameObject("gear").AddComponent<TextMesh>();
		cockpit.RPM_txt = new GameObject("RPM").AddComponent<TextMesh>();
		cockpit.rotate = new GameObject("Needle").transform;
		cockpit.wheel = new GameObject("Wheel").transform;

		GameObject air = new GameObject("FX_SpeedAir");
		ParticleSystem particles = air.AddComponent<ParticleSystem>();
		FX_SpeedAir speedAir = air.AddComponent<FX_SpeedAir>();

		GameObject ghostObject = new GameObject("Ghost");
		GhostBike ghost = ghostObject.AddComponent<GhostBike>();
		ghost.renderer = ghostObject.AddComponent<Renderer>();
		ghost.wheels = new[] { new GameObject("FrontWheel").transform, new GameObject("RearWheel").transform };
		// Forty samples taken every BikeController.recordTime (0.1 s) span 39 × 0.1 = 3.9 s,
		// matching finishTime. Each step moves 3 units along the road, stays at 2 across and turns
		// one degree.
		GhostData record = new GhostData { finishTime = 3.9f };
		for (int i = 0; i < 40; i++)
			record.bps.Add(new BikePoint { pos = new Vector2(2, i * 3), rot = new Vector3(0, i, 0) });
		ghost.SetGhostData(record);

		MaterialOffset water = new GameObject("Water").AddComponent<MaterialOffset>();
		water.mat = new Material();
		new GameObject("FPS").AddComponent<FPSDisplay>();

		TextWriter console = Console.Out;
		// Everything written during a frame, by GUI.Label or the plug-ins, is collected here and
		// printed, filtered, after the loop.
		StringWriter frames = new StringWriter();
		for (int frame = 0; frame < 120; frame++) {
			Console.SetOut(frames);
			Engine.Frame(1 / 30f);
			Console.SetOut(console);
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			// The cockpit and speed air are driven after each frame. On the last frame t =
			// 119/120, so UpdateCock gets 0.97, a speed of 198.3 and gear 4, and those final
			// values are what the Cockpit section prints.
			float t = frame / 120f;
			cockpit.UpdateCock(t * 4 % 1, t * 200, 1 + (int)(t * 4));
			cockpit.SetWheel(t - 0.5f);
			speedAir.Set(t * 200);
		}
		string[] lines = frames.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
		Console.WriteLine("== Plug-ins, once the connection opened");
		// Lines ending in " fps)" come once per frame; they are dropped here and only the last one
		// is printed below, where Last throws if there is none.
		foreach (string line in lines.Where(l => !l.EndsWith(" fps)")))
			Console.WriteLine(line);

		Console.WriteLine("== Cockpit");
		Console.WriteLine("mph " + cockpit.mph_txt.text + ", gear " + cockpit.gear_txt.text + ", RPM " + cockpit.RPM_txt.text + ", needle " + cockpit.rotate.localEulerAngles.z.ToString("0.0") + ", wheel " + cockpit.wheel.localEulerAngles.y.ToString("0.0"));
		Console.WriteLine("== FPS");
		Console.WriteLine(lines.Last(l => l.EndsWith(" fps)")));
		Console.WriteLine("== Speed air");
		Console.WriteLine((air.activeSelf ? "on" : "off") + ", at " + air.transform.position + ", startSpeed " + particles.startSpeed + ", startSize " + particles.startSize);
		Console.WriteLine("== Scrolling material");
		// The cast to Vector3 gives the formatted coordinates, since Vector2 has no ToString of
		// its own here.
		Console.WriteLine("_BumpMap offset " + (Vector3)water.mat.GetTextureOffset(water.texturePropertyName));
		Console.WriteLine("== Ghost replay");
		Console.WriteLine("at " + ghostObject.transform.position + ", heading " + ghostObject.transform.eulerAngles.y.ToString("0.0") + ", finish time " + ghost.GetFinishTime());
		Console.WriteLine("== Level environment: " + road.level);
		Console.WriteLine("light " + road.directionalLight.color + " x" + road.directionalLight.intensity + ", rotation " + road.directionalLight.transform.eulerAngles);
		Console.WriteLine("fog " + RenderSettings.fogColor + " " + RenderSettings.fogStartDistance + "-" + RenderSettings.fogEndDistance + ", ambient " + RenderSettings.ambientIntensity + " " + RenderSettings.ambientSkyColor);
		Console.WriteLine("skybox " + (RenderSettings.skybox == null ? "none" : RenderSettings.skybox.name) + ", lens flare object " + (road.lensFlare.gameObject.activeSelf ? "on" : "off") + ", LensDirt " + (dirt.activeSelf ? "on" : "off"));
		for (int i = 0; i < flares.transform.childCount; i++)
			Console.WriteLine(flares.transform.GetChild(i).name + (flares.transform.GetChild(i).gameObject.activeSelf ? " on" : " off"));

		Console.WriteLine("== Ads");
		// The ad events belong to the adapter instance, so the handlers go on
		// PluginManager.adAdapter rather than on the type.
		PluginManager.adAdapter.OnVirtualCurrencyEarnedEvent += amount => Console.WriteLine("reward " + amount);
		PluginManager.adAdapter.OnVideoAdFinishedEvent += () => Console.WriteLine("video ad finished");
		Console.WriteLine("video ad shown: " + PluginManager.adAdapter.ShowVideoAd());
		Console.WriteLine("fullscreen ad shown: " + PluginManager.adAdapter.ShowFullscreenAd());
		Console.WriteLine("== Analytics");
		PluginManager.analyticsAdapter.TrackEvent(eEvent.Play);
		PluginManager.analyticsAdapter.TrackEvent(eEvent.IAPBought, new Dictionary<string, string> { { "item", eIAP.CashPack.ToString() } });
		Console.WriteLine("== In-app purchases");
		Console.WriteLine("available: " + PluginManager.iapAdapter.IsAvailable());
		PluginManager.iapAdapter.Purchase(eIAP.CashPack);
		Console.WriteLine("== Core services");
		Console.WriteLine("store link " + PluginManager.coreAdapter.GetStoreLink() + ", cracked " + PluginManager.coreAdapter.IsCracked());
		Console.WriteLine("== Device lookup");
		foreach (string model in new[] { "samsung SM-G900F", "motorola XT1068", "Nokia 3310" }) {
			// A null result means the model is not in the database, and it prints as unknown.
			DeviceData device = DeviceDatabase.GetDeviceData(model);
			Console.WriteLine(model + ": " + (device == null ? "unknown" : device.FullName + ", graphics score " + device.ScoreGraphics));
		}
	}
}
