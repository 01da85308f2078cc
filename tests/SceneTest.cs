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

	// The model plays the clip until `seconds` after the touch that started it, then idle; the touch
	// was framesSinceTouch frames ago.
	protected static void ClipThenIdle(string model, string clip, string idle, double seconds, int framesSinceTouch)
	{
		int due = (int)Math.Ceiling(seconds / Scene.FrameTime - 1e-3);
		for (int frame = framesSinceTouch; frame < due - 1; frame++) Device.Frame();
		Assert.Equal(clip, Clip(model));
		Device.Frame();
		Assert.Equal(idle, Clip(model));
	}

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
