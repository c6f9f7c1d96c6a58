// Stand-in for the Unity engine: its frame loop, coroutines, Application, Screen and Input. A host
// (the player or a test) builds the scenes, gives the input and runs the frames through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { None = 0, Escape = 27 }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		/// <summary>
		/// How many levels the build holds; set by the host.
		/// </summary>
		public static int levelCount = 1;

		public static void LoadLevel(int index) { Engine.levelToLoad = index; }
		public static void Quit() { Engine.quit = true; }
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
		public static bool showCursor = true;
	}

	public static class Input
	{
		public static bool GetKeyUp(KeyCode key) { return Engine.keyUp == key; }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeTime;
	}

	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<(string kind, Rect rect, string text)> drawn = new List<(string, Rect, string)>();
		/// <summary>
		/// Builds the scene of a level, called by Load; set by the host.
		/// </summary>
		public static Action<int> sceneBuilder;
		public static float time;
		/// <summary>
		/// The input of the next frame: a mouse click at a GUI point, a key released.
		/// </summary>
		public static Vector2? click;
		public static KeyCode keyUp;
		/// <summary>
		/// Set when a script asked to quit.
		/// </summary>
		public static bool quit;
		internal static int? levelToLoad;
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		/// <summary>
		/// Empties the scene and builds the level's one.
		/// </summary>
		public static void Load(int level)
		{
			objects.Clear();
			coroutines.Clear();
			started.Clear();
			levelToLoad = null;
			Application.loadedLevel = level;
			if (sceneBuilder != null)
			{
				sceneBuilder(level);
			}
		}

		/// <summary>
		/// One frame: Start for each behaviour not yet started, Update, the due coroutines, OnGUI
		/// with the click, then the level load that a script asked for.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			time += deltaTime;
			List<MonoBehaviour> behaviours = Live<MonoBehaviour>().ToList();
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (Running(behaviour) && started.Add(behaviour))
				{
					Send(behaviour, "Start");
				}
			}
			Each(behaviours, "Update");
			foreach (Coroutine coroutine in coroutines.Where(c => c.resumeTime <= time).ToList())
			{
				Step(coroutine);
			}
			drawn.Clear();
			Each(behaviours, "OnGUI");
			click = null;
			keyUp = KeyCode.None;
			if (levelToLoad.HasValue)
			{
				Load(levelToLoad.Value);
			}
		}

		internal static IEnumerable<T> Live<T>()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>();
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(coroutine);
			Step(coroutine);
			return coroutine;
		}

		internal static void StopAllCoroutines(MonoBehaviour owner)
		{
			coroutines.RemoveAll(c => c.owner == owner);
		}

		private static void Step(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext())
			{
				coroutines.Remove(coroutine);
				return;
			}
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.resumeTime = time + (wait == null ? 0f : wait.seconds);
		}

		private static bool Running(MonoBehaviour behaviour)
		{
			return behaviour.enabled && behaviour.gameObject.activeInHierarchy && objects.Contains(behaviour.gameObject);
		}

		private static void Each(List<MonoBehaviour> behaviours, string message)
		{
			foreach (MonoBehaviour behaviour in behaviours.Where(b => started.Contains(b) && Running(b)))
			{
				Send(behaviour, message);
			}
		}

		/// <summary>
		/// Calls the most derived method of that name, whatever its access.
		/// </summary>
		private static void Send(MonoBehaviour behaviour, string message)
		{
			const BindingFlags declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(message, declared, null, Type.EmptyTypes, null);
				if (method != null)
				{
					method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
			}
		}
	}
}
