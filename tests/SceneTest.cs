using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example's scene afresh and plays it through the device's commands.
public abstract class SceneTest
{
	protected SceneTest() { Scene.Start(); }

	protected static void Run(params string[] commands) { foreach (string c in commands) Device.Run(c); }
	protected static GameObject Find(string path) { return Scene.Find(path); }
	protected static string Clip(string path) { return Find(path).animation.playing; }
	protected static int Sound(string path) { return Find(path).GetComponent<AudioSource>().plays; }
	protected static bool Active(string path) { return Find(path).activeInHierarchy; }

	protected static Touch Finger(Vector3 at, TouchPhase phase)
	{
		return new Touch { position = at, phase = phase };
	}

	// What the scripts logged while the commands ran.
	protected static string Logged(Action run)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try { run(); } finally { Console.SetOut(console); }
		return log.ToString();
	}
}
