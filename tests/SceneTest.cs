using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The stand-in's scene, time and input are shared: each test starts from an empty scene.</summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Scene.objects.Clear();
		Time.time = 0;
		Time.deltaTime = 1f / 60;
		Input.acceleration = new Vector3(0, 0, 0);
		Input.keyDown = KeyCode.None;
	}

	protected static T Add<T>(string tag = "Untagged") where T : Component
	{
		return (T) new GameObject(typeof(T).Name) { tag = tag }.AddComponent(typeof(T));
	}

	/// <summary>Frames of 1/60 s: time advances, each script's Update runs, then the frame ends.</summary>
	protected static void Frames(int count, params Action[] updates)
	{
		for (int frame = 0; frame < count; frame++)
		{
			Time.time += Time.deltaTime;
			foreach (Action update in updates)
			{
				update();
			}
			Scene.EndFrame();
		}
	}

	/// <summary>What the scripts print while the action runs.</summary>
	protected static string Printed(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return printed.ToString();
	}
}
