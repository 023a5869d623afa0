using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is shared, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds levels with the example's own code, feeds input and steps frames; each test starts from
// empty PlayerPrefs and reads what was printed.
public abstract class GameTest : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest ()
	{
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
	}

	public void Dispose () { Console.SetOut(console); }

	protected string Output { get { return output.ToString(); } }

	protected static void Load (int level)
	{
		Assert.True(Levels.Load(level));
		Host.Frame();
	}

	protected static void Run (float seconds) { Host.Run(seconds); }

	protected static void Key (KeyCode key)
	{
		Host.Key(key);
		Host.Frame();
	}

	// Clicks a control drawn in the last frame, then runs a frame more so that what it opened is drawn.
	protected static void Click (Drawn control, float across = 0.5f)
	{
		Host.Click(control.Rect.x + control.Rect.width * across, control.Rect.y + control.Rect.height / 2);
		Host.Frame();
		Host.Frame();
	}

	protected static void Click (string text, int nth = 0) { Click(Control(text, nth)); }

	protected static Drawn Control (string text, int nth = 0)
	{
		return Host.Drawn.Where(d => d.Text == text).ElementAt(nth);
	}

	protected static GameObject Find (string name) { return Host.Objects.First(o => o.name == name); }
	protected static T Get<T> (string name) where T : Component { return Find(name).GetComponent<T>(); }
	protected static Material Paint (string name) { return Get<Renderer>(name).sharedMaterial; }

	protected static void Near (Vector3 expected, Vector3 actual, float tolerance = 0.01f)
	{
		Assert.True((expected - actual).magnitude < tolerance, $"expected ({expected.x}, {expected.y}, {expected.z}), was ({actual.x}, {actual.y}, {actual.z})");
	}

	protected static void Near (Color expected, Color actual)
	{
		Near(new Vector3(expected.r, expected.g, expected.b), new Vector3(actual.r, actual.g, actual.b), 0.002f);
		Assert.Equal(expected.a, actual.a);
	}

	// Degrees between where the transform looks and the point.
	protected static float Angle (Transform t, Vector3 point)
	{
		float cos = Vector3.Dot(t.rotation * Vector3.forward, (point - t.position).normalized);
		return MathF.Acos(Math.Clamp(cos, -1, 1)) * Mathf.Rad2Deg;
	}
}
