// Stand-in for the Unity engine (not Unity itself): the host side, which is not Unity API. It loads a
// level, runs frames at a fixed 1/50 s, passes on the player's input and lists what was drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameTime = 0.02f;
		internal static int frameCount;
		internal static int? pendingLevel;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static Vector2? click;
		static bool loading;

		// Builds the level that Application.LoadLevel asks for, at the end of that frame.
		public static Action<int> LevelLoader;

		public static IReadOnlyList<GameObject> Objects { get { return objects; } }
		public static IReadOnlyList<Drawn> Drawn { get { return GUI.drawn; } }
		public static IEnumerable<KeyValuePair<string, object>> Prefs { get { return PlayerPrefs.values; } }

		internal sealed class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float next, rate;
		}

		// Input for the next frame only.
		public static void Key (KeyCode key) { keys.Add(key); }
		public static void Click (float x, float y) { click = new Vector2(x, y); }
		public static void Axis (string name, float value) { axes[name] = value; }

		public static void Unload ()
		{
			foreach (GameObject o in objects)
			{
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
		}

		// Unloads, lets build make the level with no script called, then wakes it as a loaded scene wakes.
		public static void Load (int level, Action build)
		{
			Unload();
			loading = true;
			try
			{
				build();
			}
			finally
			{
				loading = false;
			}
			Application.loadedLevel = level;
			foreach (MonoBehaviour b in Behaviours())
				if (b.gameObject.activeInHierarchy && !b.awoken)
					Wake(b);
		}

		public static void Frame ()
		{
			Input.keys.UnionWith(keys);
			keys.Clear();
			foreach (KeyValuePair<string, float> axis in axes)
				Input.axes[axis.Key] = axis.Value;
			axes.Clear();
			GUI.click = click;
			click = null;

			foreach (MonoBehaviour b in Behaviours())
				Begin(b);
			Each("Update");
			Resume(false);
			foreach (Invocation i in invokes.ToArray())
				if (invokes.Contains(i) && Time.time >= i.next)
				{
					i.next += i.rate;
					Call(i.owner, i.method);
				}
			Each("LateUpdate");
			GUI.drawn.Clear();
			foreach (MonoBehaviour b in Behaviours())
			{
				GUI.Reset();
				Run(b, "OnGUI");
			}
			Resume(true);

			Input.keys.Clear();
			Input.axes.Clear();
			GUI.click = null;
			frameCount++;
			if (pendingLevel is int level)
			{
				pendingLevel = null;
				LevelLoader?.Invoke(level);
			}
		}

		// Runs the frames that fill that many seconds.
		public static void Run (float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
				Frame();
		}

		static MonoBehaviour[] Behaviours ()
		{
			return objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
		}

		static bool Live (MonoBehaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }

		// Start comes once, before anything else that the frame calls on the script.
		static void Begin (MonoBehaviour b)
		{
			if (!Live(b) || b.started)
				return;
			b.started = true;
			if (Call(b, "Start") is IEnumerator routine)
				StartCoroutine(b, routine);
		}

		static void Run (MonoBehaviour b, string method)
		{
			Begin(b);
			if (Live(b))
				Call(b, method);
		}

		static void Each (string method)
		{
			foreach (MonoBehaviour b in Behaviours())
				Run(b, method);
		}

		static object Call (MonoBehaviour b, string method)
		{
			if (!methods.TryGetValue((b.GetType(), method), out MethodInfo m))
				methods[(b.GetType(), method)] = m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			try
			{
				return m?.Invoke(b, null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException);
				return null;
			}
		}

		internal static void Wake (MonoBehaviour b)
		{
			if (loading)
				return;
			b.awoken = true;
			Call(b, "Awake");
			if (Live(b))
				Call(b, "OnEnable");
		}

		internal static void EnabledChanged (MonoBehaviour b)
		{
			if (!loading && b.awoken)
				Call(b, b.enabled ? "OnEnable" : "OnDisable");
		}

		// Going inactive stops the scripts' coroutines and invokes.
		internal static void ActiveChanged (GameObject o)
		{
			if (loading)
				return;
			bool active = o.activeInHierarchy;
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToArray())
				if (!active)
				{
					if (b.enabled)
						Call(b, "OnDisable");
					coroutines.ForEach(c => c.done |= c.owner == b);
					invokes.RemoveAll(i => i.owner == b);
				}
				else if (!b.awoken)
					Wake(b);
				else if (b.enabled)
					Call(b, "OnEnable");
			foreach (Transform child in o.transform.children.ToArray())
				if (child.gameObject.activeSelf)
					ActiveChanged(child.gameObject);
		}

		// Runs the body at once up to its first yield.
		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step (Coroutine c)
		{
			try
			{
				c.done |= !c.routine.MoveNext();
			}
			catch (Exception e)
			{
				c.done = true;
				Console.WriteLine(e);
			}
			c.wait = c.done ? null : c.routine.Current;
			c.yieldFrame = frameCount;
			if (c.wait is WaitForSeconds w)
				c.resumeAt = Time.time + w.seconds;
		}

		// Resumes what waits for a later frame, for its time or for another coroutine; at the end of
		// the frame, what waits for that.
		static void Resume (bool endOfFrame)
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				bool ready = c.wait switch
				{
					WaitForEndOfFrame => endOfFrame,
					Coroutine inner => !endOfFrame && inner.done,
					WaitForSeconds => !endOfFrame && c.yieldFrame < frameCount && Time.time >= c.resumeAt,
					_ => !endOfFrame && c.yieldFrame < frameCount
				};
				if (ready && !c.done)
					Step(c);
			}
			coroutines.RemoveAll(c => c.done);
		}
	}
}
