// The example host: does the engine's part so that a player can run every screen from a console. It
// starts on level 0, reads one input line at a time and prints what a player would see.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Numbers are parsed and printed in the invariant culture, so "0.5" means the same on any
	/// machine.
	/// </summary>
	static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

	static void Main ()
	{
		// Calling Levels first runs its static constructor, which registers the loader that Host
		// uses for Application.LoadLevel. Input ends when ReadLine gives null, and lines with only
		// spaces are skipped.
		Levels.Load(0);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0 && !Run(words))
				Console.WriteLine("Unknown or malformed line: " + line);
		}
	}

	// Runs one input line; false when it is unknown or malformed.
	static bool Run (string[] w)
	{
		float a = 0, b = 0;
		// a and b are set by whichever parse succeeds. For example, "click 100 200" sets two, with
		// a = 100 and b = 200, while "click 100" matches neither.
		bool one = w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, Invariant, out a);
		bool two = w.Length == 3 && float.TryParse(w[1], NumberStyles.Float, Invariant, out a) && float.TryParse(w[2], NumberStyles.Float, Invariant, out b);
		switch (w[0])
		{
			case "wait" when one:
				Host.Run(a);
				return true;
			// The key name must match a KeyCode name exactly, including case.
			case "key" when w.Length == 2 && Enum.GetNames<KeyCode>().Contains(w[1]):
				Host.Key(Enum.Parse<KeyCode>(w[1]));
				break;
			// The input commands break out of the switch to run one frame, which is the only frame
			// that sees the input. "wait" runs its own frames. "load", "call", "gui", "show" and
			// "prefs" run no frame.
			case "click" when two:
				Host.Click(a, b);
				break;
			case "mouse" when two:
				Host.Axis("Mouse X", a);
				Host.Axis("Mouse Y", b);
				break;
			case "scroll" when one:
				Host.Axis("Mouse ScrollWheel", a);
				break;
			// A non-integer such as "load 2.5" is rejected. A missing level is still a well-formed
			// line.
			case "load" when one && a == (int)a:
				Levels.Load((int)a);
				return true;
			case "call" when w.Length == 3:
				return Call(w[1], w[2]);
			case "gui" when w.Length == 1:
				// This lists the controls drawn in the last frame's OnGUI.
				foreach (Drawn d in Host.Drawn)
					Console.WriteLine($"{d.Kind} \"{d.Text}\" ({F(d.Rect.x)}, {F(d.Rect.y)}, {F(d.Rect.width)}, {F(d.Rect.height)})" + (d.Window == null ? "" : $" in \"{d.Window}\""));
				foreach (GameObject o in Host.Objects.Where(o => o.activeInHierarchy && o.GetComponent<GUIText>()))
					Console.WriteLine($"GUIText \"{o.GetComponent<GUIText>().text}\"");
				return true;
			case "show" when w.Length == 2 && Find(w[1]) != null:
				Show(Find(w[1]));
				return true;
			case "prefs" when w.Length == 1:
				foreach (var pref in Host.Prefs)
					Console.WriteLine($"{pref.Key} = {(pref.Value is float f ? F(f) : pref.Value)}");
				return true;
			default:
				return false;
		}
		Host.Frame();
		return true;
	}

	static GameObject Find (string name)
	{
		return Host.Objects.FirstOrDefault(o => o.name == name);
	}

	// Calls a public method of a script on the named object, as a UI or animation event would.
	static bool Call (string name, string method)
	{
		// The script used is the first one on the first object with that name that has a public
		// parameterless method of that name.
		MonoBehaviour script = Find(name)?.GetComponents<MonoBehaviour>().FirstOrDefault(s => s.GetType().GetMethod(method, Type.EmptyTypes) != null);
		if (script == null)
			return false;
		// A void method returns null, so only a returned IEnumerator is started as a coroutine.
		// The coroutine runs up to its first yield straight away.
		if (script.GetType().GetMethod(method, Type.EmptyTypes).Invoke(script, null) is IEnumerator routine)
			script.StartCoroutine(routine);
		return true;
	}

	static void Show (GameObject o)
	{
		Console.WriteLine($"{o.name}: {(o.activeInHierarchy ? "active" : "inactive")}, position {V(o.transform.position)}, rotation {V(o.transform.eulerAngles)}");
		foreach (Component c in o.GetComponents<Component>().Where(c => !(c is Transform)))
		{
			string line = "  " + c.GetType().Name + (c is Behaviour behaviour ? (behaviour.enabled ? " on" : " off") : "");
			// This reads sharedMaterial, so printing does not give the renderer its own copy, as
			// reading material would.
			if (c is Renderer r)
				line += $", material {r.sharedMaterial.name}, colour ({F(r.sharedMaterial.color.r)}, {F(r.sharedMaterial.color.g)}, {F(r.sharedMaterial.color.b)}, {F(r.sharedMaterial.color.a)})";
			if (c is Camera camera)
				line += $", depth {F(camera.depth)}, projection [0,2] {F(camera.projectionMatrix[0, 2])} [1,2] {F(camera.projectionMatrix[1, 2])}";
			if (c is WheelCollider wheel)
				line += $", steer angle {F(wheel.steerAngle)}, rpm {F(wheel.rpm)}";
			Console.WriteLine(line);
		}
	}

	/// <summary>
	/// This prints up to three decimals with trailing zeros dropped. For example, 2 prints as "2",
	/// 0.5 as "0.5" and 1.23456 as "1.235".
	/// </summary>
	static string F (float value) { return value.ToString("0.###", Invariant); }
	static string V (Vector3 v) { return $"({F(v.x)}, {F(v.y)}, {F(v.z)})"; }
}
