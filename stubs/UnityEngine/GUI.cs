// Stand-in for the Unity engine (not Unity itself): immediate-mode GUI. Nothing is drawn: every call of a
// frame is kept, in order, for the host to print, and a click is handed to the first button under it.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyle
	{
		public static GUIStyle none { get; } = new GUIStyle();
		public TextAnchor alignment;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	// One thing the GUI drew: "button 490,360,300,60 New game".
	public class GuiCall
	{
		public string kind, text;
		public Rect rect;

		public override string ToString()
		{
			string r = string.Join(",", new[] { rect.x, rect.y, rect.width, rect.height }.Select(v => System.Math.Round(v, 1).ToString(CultureInfo.InvariantCulture)));
			return (kind + " " + r + " " + text).TrimEnd();
		}
	}

	public static class GUI
	{
		internal static readonly List<GuiCall> drawn = new List<GuiCall>();
		internal static Vector2? click; // GUI pixels, origin top-left; null once a control has taken it
		static readonly Stack<Rect> views = new Stack<Rect>();
		static readonly Stack<Vector2> offsets = new Stack<Vector2>();
		static GUISkin current;
		internal static readonly GUISkin defaultSkin = new GUISkin();

		// Setting null gives the default skin back.
		public static GUISkin skin { get { return current ?? defaultSkin; } set { current = value; } }

		internal static void BeginScript() { current = null; views.Clear(); offsets.Clear(); }

		static Rect Place(Rect r)
		{
			if (offsets.Count > 0) { r.x += offsets.Peek().x; r.y += offsets.Peek().y; }
			return r;
		}

		static bool Visible(Rect r)
		{
			if (views.Count == 0) return true;
			Rect v = views.Peek();
			return r.x < v.x + v.width && r.x + r.width > v.x && r.y < v.y + v.height && r.y + r.height > v.y;
		}

		static Rect Record(string kind, Rect position, string text)
		{
			Rect r = Place(position);
			if (Visible(r)) drawn.Add(new GuiCall { kind = kind, rect = r, text = text ?? "" });
			return r;
		}

		static bool TakeClick(Rect r)
		{
			if (click == null || !Visible(r) || !r.Contains(click.Value)) return false;
			click = null;
			return true;
		}

		static string Name(Texture image) { return image is null ? "" : "[" + image.name + "]"; }

		public static void Label(Rect position, string text) { Record("label", position, text); }
		/// <summary>
		/// The style is ignored in this stub; Unity draws the label with it.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) { Record("label", position, text); }
		public static void Label(Rect position, Texture image) { Record("label", position, Name(image)); }
		public static void Label(Rect position, Texture image, GUIStyle style) { Record("label", position, Name(image)); }
		public static void Box(Rect position, string text) { Record("box", position, text); }
		public static void Box(Rect position, string text, GUIStyle style) { Record("box", position, text); }

		/// <summary>
		/// Here a button returns true when it is the first visible one containing the stored click
		/// point, which it then takes. Unity's button returns true when the mouse is released over
		/// it.
		/// </summary>
		public static bool Button(Rect position, string text) { return TakeClick(Record("button", position, text)); }
		public static bool Button(Rect position, string text, GUIStyle style) { return TakeClick(Record("button", position, text)); }
		public static bool Button(Rect position, Texture image) { return TakeClick(Record("button", position, Name(image))); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return TakeClick(Record("button", position, Name(image))); }

		// A click inside the slider sets its value by the click's x.
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			Rect r = Place(position);
			Vector2? at = click;
			if (TakeClick(r)) value = leftValue + (rightValue - leftValue) * System.Math.Clamp((at.Value.x - r.x) / r.width, 0, 1);
			Record("slider", position, value.ToString("0.##", CultureInfo.InvariantCulture));
			return value;
		}

		/// <summary>
		/// In this stub the view draws nothing, viewRect is ignored and scrollPosition comes back
		/// unchanged. Unity draws scrollbars that the user can drag.
		/// </summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			Rect r = Place(position);
			views.Push(r);
			offsets.Push(new Vector2(r.x - scrollPosition.x, r.y - scrollPosition.y));
			return scrollPosition;
		}

		public static void EndScrollView()
		{
			if (views.Count > 0) { views.Pop(); offsets.Pop(); }
		}
	}
}
