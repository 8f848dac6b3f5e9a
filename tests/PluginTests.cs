/*
 * Starts the plugin manager and checks how its ad, analytics and core adapters behave online,
 * offline and in the editor, reading console output through Capture.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PluginTests : SceneTest
{
	/// <summary>
	/// The single frame lets the manager run its startup before the test inspects the adapters.
	/// </summary>
	void StartPlugins ()
	{
		new GameObject("PluginManager").AddComponent<PluginManager>();
		Engine.Frame(1 / 30f);
	}

	[Fact]
	public void OfflineStartWaitsForTheConnection ()
	{
		// Set before starting, overriding the default network reachability the base class gives.
		Application.internetReachability = NetworkReachability.NotReachable;
		string started = Capture(StartPlugins);
		Assert.DoesNotContain("Flurry", started);
		Assert.False(PluginManager.adAdapter.IsVideoAdAvailable());

		// Carrier data counts as connected, so the next frame opens the analytics session and
		// makes ads available.
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		string opened = Capture(() => Engine.Frame(1 / 30f));
		Assert.Contains("Flurry session " + PlatformData.FlurryApiKey, opened);
		Assert.True(PluginManager.adAdapter.IsVideoAdAvailable());
		// A further frame prints nothing, so the session opens only once.
		Assert.Empty(Capture(() => Engine.Frame(1 / 30f)));
	}

	[Fact]
	public void VideoAdPaysOneAndFinishes ()
	{
		StartPlugins();
		int reward = 0, finished = 0;
		PluginManager.adAdapter.OnVirtualCurrencyEarnedEvent += amount => reward += amount;
		PluginManager.adAdapter.OnVideoAdFinishedEvent += () => finished++;
		// The volume is set before the ad and checked after it, so showing an ad must leave it at
		// 0.8.
		AudioListener.volume = 0.8f;
		// Vungle.playAd raises its finished event at once as a completed view, so the reward and
		// the finish are both counted before ShowVideoAd returns.
		Assert.True(PluginManager.adAdapter.ShowVideoAd());
		Assert.Equal(0.8f, AudioListener.volume);
		Assert.Equal(1, reward);
		Assert.Equal(1, finished);
		Assert.Equal(eAdNetwork.Vungle, PluginManager.adAdapter.adNetwork);
	}

	[Fact]
	public void FullscreenAdPlaysOnceAvailable ()
	{
		StartPlugins();
		int finished = 0;
		PluginManager.adAdapter.OnVideoAdFinishedEvent += () => finished++;
		AudioListener.volume = 0.8f;
		Assert.True(PluginManager.adAdapter.ShowFullscreenAd("menu"));
		Assert.Equal(1, finished);
		Assert.Equal(0.8f, AudioListener.volume);
	}

	[Fact]
	public void NoVideoAdBeforeInitOrWhileOffline ()
	{
		Assert.False(new AdAdapterVungle().ShowVideoAd());
		StartPlugins();
		// Losing the connection after start blocks ads even though init has run.
		Application.internetReachability = NetworkReachability.NotReachable;
		Assert.False(PluginManager.adAdapter.ShowVideoAd());
	}

	[Fact]
	public void FlurrySendsSessionAndEvents ()
	{
		string output = Capture(() => {
			StartPlugins();
			PluginManager.analyticsAdapter.TrackEvent(eEvent.Play, true);
			PluginManager.analyticsAdapter.TrackEvent(eEvent.BuyBike, new Dictionary<string, string> { { "bike", "2" } });
		});
		// Expected order: user id, session key, the timed Play event, then BuyBike with its
		// parameters in braces.
		Assert.Equal("Flurry user " + SystemInfo.deviceUniqueIdentifier + "\nFlurry session " + PlatformData.FlurryApiKey + "\nFlurry event Play timed\nFlurry event BuyBike {bike=2}\n", output.Replace("\r", ""));
	}

	[Fact]
	public void EditorAnalyticsSendNothing ()
	{
		// Running as the editor selects the editor analytics adapter, which writes nothing.
		Application.isEditor = true;
		string output = Capture(() => {
			StartPlugins();
			PluginManager.analyticsAdapter.TrackEvent(eEvent.Play);
		});
		Assert.IsType<AnalyticsAdapterEditor>(PluginManager.analyticsAdapter);
		Assert.Empty(output);
	}

	[Fact]
	public void EditorCoreGivesStoreLinkAndIsNotCracked ()
	{
		StartPlugins();
		Assert.Equal("Editor", PluginManager.coreAdapter.GetStoreLink());
		Assert.False(PluginManager.coreAdapter.IsCracked());
		Assert.Empty(PluginManager.coreAdapter.GetCloudData());
	}
}
