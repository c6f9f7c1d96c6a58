// The start: a console player that does the engine's part for a lesson scene. It builds the
// level's scene, reads one line of input a frame (click X Y, key NAME, wait S, or an empty line),
// runs the frame and prints what the GUI drew, one control a line.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Application.levelCount = 25;
		Engine.sceneBuilder = BuildScene;
		Engine.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float deltaTime = 0.02f;
			KeyCode key;
			if (words.Length == 3 && words[0] == "click")
			{
				Engine.click = new Vector2(Number(words[1]), Number(words[2]));
			}
			else if (words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], out key))
			{
				Engine.keyUp = key;
			}
			else if (words.Length == 2 && words[0] == "wait")
			{
				deltaTime = Number(words[1]);
			}
			else if (words.Length > 0)
			{
				Console.Error.WriteLine("expected: click X Y, key Escape, wait S or an empty line");
				continue;
			}
			Engine.Frame(deltaTime);
			foreach (var control in Engine.drawn)
			{
				Rect r = control.rect;
				Console.WriteLine("{0} ({1:0}, {2:0}, {3:0}, {4:0}) {5}", control.kind, r.x, r.y, r.width, r.height, control.text);
			}
			if (Engine.quit)
			{
				Console.WriteLine("quit");
				return;
			}
		}
	}

	private static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	private static void BuildScene(int level)
	{
		GameObject core = new GameObject("ZSCore");
		core.AddComponent<ZSCore>().CurrentCamera = core.AddComponent<Camera>();
		new GameObject("ZSLeftCamera").AddComponent<ZSLeftCamera>();
		new GameObject("ZSRightCamera").AddComponent<ZSRightCamera>();
		new GameObject("Lessons").AddComponent<Lessons>();
		new GameObject("LessonBar").AddComponent<GUICaptionWithBackFwd>();
	}
}
