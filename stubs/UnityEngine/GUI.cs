// Stand-in for the Unity engine's immediate-mode GUI. Nothing is drawn: each control is recorded
// in Engine.drawn, and a control reacts to the click that the host gave for the frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter }

	public class RectOffset
	{
		public int left;
		public int right;
		public int top;
		public int bottom;

		public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
	}

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public bool wordWrap;
		public TextAnchor alignment;
		public RectOffset padding = new RectOffset(0, 0, 0, 0);
		public float fixedWidth;
		public float fixedHeight;

		public GUIStyle() { }

		public GUIStyle(GUIStyle other)
		{
			name = other.name;
			fontSize = other.fontSize;
			wordWrap = other.wordWrap;
			alignment = other.alignment;
			padding = new RectOffset(other.padding.left, other.padding.right, other.padding.top, other.padding.bottom);
			fixedWidth = other.fixedWidth;
			fixedHeight = other.fixedHeight;
		}
	}

	public class GUISkin
	{
		private readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		public GUIStyle GetStyle(string styleName)
		{
			if (!styles.ContainsKey(styleName))
			{
				styles[styleName] = new GUIStyle { name = styleName };
			}
			return styles[styleName];
		}
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();

		public static void Box(Rect position, string text, GUIStyle style) { Engine.drawn.Add(("Box", position, text)); }

		public static void Label(Rect position, string text, GUIStyle style) { Engine.drawn.Add(("Label", position, text)); }

		/// <summary>
		/// True in the frame whose click falls in the button.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.drawn.Add(("Button", position, text));
			return Clicked(position);
		}

		/// <summary>
		/// A click on the slider gives the value at its x between the two limits.
		/// </summary>
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
		{
			if (Clicked(position))
			{
				value = leftValue + (Engine.click.Value.x - position.x) / position.width * (rightValue - leftValue);
			}
			Engine.drawn.Add(("HorizontalSlider", position, value.ToString("0.###")));
			return value;
		}

		private static bool Clicked(Rect position) { return Engine.click.HasValue && position.Contains(Engine.click.Value); }
	}
}
