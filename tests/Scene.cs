using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds a level's scene from the real classes and runs it through the engine stand-in's frames.
/// </summary>
static class Scene
{
	/// <summary>
	/// Loads the level; its scene holds the ZSCore object with its camera, Lessons and what build
	/// adds.
	/// </summary>
	public static ZSCore New(int level, Action build)
	{
		Engine.quit = false;
		Application.levelCount = 25;
		Engine.sceneBuilder = l =>
		{
			GameObject core = new GameObject("ZSCore");
			core.AddComponent<ZSCore>().CurrentCamera = core.AddComponent<Camera>();
			new GameObject("Lessons").AddComponent<Lessons>();
			build();
		};
		Engine.Load(level);
		return GameObject.Find("ZSCore").GetComponent<ZSCore>();
	}

	public static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	public static GameObject Box(string name, Vector3 position, Color color)
	{
		GameObject box = new GameObject(name);
		box.transform.position = position;
		box.AddComponent<BoxCollider>();
		box.AddComponent<MeshRenderer>().material.color = color;
		return box;
	}

	public static void Frame(float seconds = 0.02f)
	{
		Engine.Frame(seconds);
	}

	/// <summary>
	/// Clicks the middle of the control drawn last frame whose text starts with label, or of that
	/// kind, and runs that frame and the next, which draws the result.
	/// </summary>
	public static void Click(string label)
	{
		Rect r = Engine.drawn.First(c => c.text.StartsWith(label) || c.kind == label).rect;
		Engine.click = new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		Frame();
		Frame();
	}

	public static string Caption()
	{
		return Engine.drawn.First(c => c.kind == "Box").text;
	}
}
