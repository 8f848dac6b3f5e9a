using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static state: tests run one at a time on a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	protected SceneTest ()
	{
		Engine.Reset();
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Application.isEditor = false;
		Screen.width = 1920;
		Screen.height = 1080;
	}

	protected static string Capture (Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			action();
		} finally {
			Console.SetOut(console);
		}
		return output.ToString();
	}
}
