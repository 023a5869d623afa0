// Stand-in for the Unity engine (not Unity itself): immediate-mode GUI. Each control records what it
// drew for the host to list, and the first control that a pending click hits uses it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// One control drawn in the last frame: its kind, text or value, screen place and window title.
	public record Drawn (string Kind, string Text, Rect Rect, string Window);

	public static class GUI
	{
		public delegate void WindowFunction (int id);

		public static GUISkin skin;
		public static int depth;
		public static Color color = Color.white;
		public static bool changed;

		internal static readonly List<Drawn> drawn = new List<Drawn>();
		internal static Vector2? click;
		static readonly Stack<Vector2> origins = new Stack<Vector2>();
		static Vector2 origin;
		static string window;

		internal static void Reset ()
		{
			origins.Clear();
			origin = new Vector2(0, 0);
			window = null;
			changed = false;
			GUILayout.Root(0, 0, Screen.width);
		}

		internal static Rect OnScreen (Rect local)
		{
			return new Rect(local.x + origin.x, local.y + origin.y, local.width, local.height);
		}

		internal static Rect Record (string kind, string text, Rect local)
		{
			Rect screen = OnScreen(local);
			drawn.Add(new Drawn(kind, text, screen, window));
			return screen;
		}

		internal static bool Hit (Rect screen)
		{
			if (!(click is Vector2 point) || !screen.Contains(point))
				return false;
			click = null;
			return true;
		}

		public static bool Button (Rect position, string text) { return Hit(Record("Button", text, position)); }
		public static bool Button (Rect position, Texture image) { return Hit(Record("Button", image ? image.name : "", position)); }
		public static void Label (Rect position, string text) { Record("Label", text, position); }
		public static void DrawTexture (Rect position, Texture image) { Record("Texture", image ? image.name : "", position); }
		public static void Box (Rect position, string text, GUIStyle style) { Record("Box", text.Length > 0 ? text : style?.name, position); }

		// Returns the clicked cell, and sets changed, when the click falls on the bar.
		public static int Toolbar (Rect position, int selected, string[] texts)
		{
			float cell = position.width / texts.Length;
			int result = selected;
			for (int i = 0; i < texts.Length; i++)
				if (Hit(Record("Toolbar", i == selected ? texts[i] + " (on)" : texts[i], new Rect(position.x + i * cell, position.y, cell, position.height))))
				{
					result = i;
					changed = true;
				}
			return result;
		}

		// Draws the contents at once, placed from the window's corner, with the layout below its title.
		public static Rect Window (int id, Rect clientRect, WindowFunction func, string text)
		{
			Record("Window", text, clientRect);
			Push(clientRect);
			string outer = window;
			window = text;
			GUILayout.Root(6, 20, clientRect.width - 12);
			func(id);
			window = outer;
			origin = origins.Pop();
			return clientRect;
		}

		public static void BeginGroup (Rect position, GUIStyle style)
		{
			Record("Group", style?.name, position);
			Push(position);
		}

		public static void EndGroup () { origin = origins.Pop(); }

		static void Push (Rect area)
		{
			origins.Push(origin);
			origin = new Vector2(origin.x + area.x, origin.y + area.y);
		}
	}

	// Stacks controls down a vertical group and side by side in a horizontal one.
	public static class GUILayout
	{
		sealed class Group
		{
			public bool horizontal;
			public float x, y, width, length, thickness;
		}

		static readonly Stack<Group> groups = new Stack<Group>();

		internal static void Root (float x, float y, float width)
		{
			groups.Clear();
			groups.Push(new Group { x = x, y = y, width = width });
		}

		static Rect Place (float width, float height)
		{
			Group g = groups.Peek();
			Rect place = g.horizontal ? new Rect(g.x + g.length, g.y, width, height) : new Rect(g.x, g.y + g.length, g.width, height);
			g.length += g.horizontal ? width : height;
			g.thickness = Math.Max(g.thickness, g.horizontal ? height : g.width);
			return place;
		}

		static void Begin (bool horizontal)
		{
			Group g = groups.Peek();
			groups.Push(new Group
			{
				horizontal = horizontal,
				x = g.horizontal ? g.x + g.length : g.x,
				y = g.horizontal ? g.y : g.y + g.length,
				width = g.horizontal ? g.width - g.length : g.width
			});
		}

		static void End ()
		{
			Group inner = groups.Pop();
			Place(inner.horizontal ? inner.length : inner.width, inner.horizontal ? inner.thickness : inner.length);
		}

		public static void BeginVertical () { Begin(false); }
		public static void EndVertical () { End(); }
		public static void BeginHorizontal () { Begin(true); }
		public static void EndHorizontal () { End(); }
		public static void Space (float pixels) { groups.Peek().length += pixels; }

		public static bool Button (string text) { return GUI.Hit(GUI.Record("Button", text, Place(40, 20))); }

		// Takes the value under the pointer when clicked.
		public static float HorizontalSlider (float value, float leftValue, float rightValue)
		{
			Rect local = Place(100, 12), screen = GUI.OnScreen(local);
			if (GUI.click is Vector2 point && GUI.Hit(screen))
			{
				value = leftValue + Mathf.Clamp01((point.x - screen.x) / screen.width) * (rightValue - leftValue);
				GUI.changed = true;
			}
			GUI.Record("Slider", value.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture), local);
			return value;
		}
	}
}
