// Stand-in for the Unity engine (not Unity itself): objects, components and the scene hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		// False for null and for objects that an unload destroyed.
		public static implicit operator bool (Object o)
		{
			return o != null && !o.destroyed;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Camera camera { get { return GetComponent<Camera>(); } }

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour && activeInHierarchy)
				Host.Wake(behaviour);
			return component;
		}

		public Component GetComponent (Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		public void SetActive (bool value)
		{
			if (activeSelf == value)
				return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy)
				Host.ActiveChanged(this);
		}

		// Both look among active objects only.
		public static GameObject Find (string name)
		{
			return Host.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindWithTag (string tag)
		{
			// An undefined tag here just finds nothing and gives null, unlike Unity's FindWithTag,
			// which throws when the tag is not defined in the project.
			return Host.objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Component GetComponent (Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	// Holds its place relative to its parent, so children move and turn with it.
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		// Keeps the world place, as Unity does.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }

		/// <summary>
		/// Scale plays no part in this stub: a child's world position is its parent's rotation
		/// applied to localPosition plus the parent's position, whereas Unity also applies the
		/// parent's scale.
		/// </summary>
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.rotation * localPosition + parent.position; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public void LookAt (Transform target) { LookAt(target.position); }

		public void LookAt (Vector3 worldPosition)
		{
			if (worldPosition != position)
				rotation = Quaternion.LookRotation(worldPosition - position);
		}

		/// <summary>
		/// Unity's TransformPoint also applies the transform's scale; this stub only turns and
		/// moves the point.
		/// </summary>
		public Vector3 TransformPoint (float x, float y, float z)
		{
			return rotation * new Vector3(x, y, z) + position;
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value)
					return;
				on = value;
				if (this is MonoBehaviour behaviour && gameObject.activeInHierarchy)
					Host.EnabledChanged(behaviour);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine) { return Host.StartCoroutine(this, routine); }

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Host.invokes.Add(new Host.Invocation { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke () { Host.invokes.RemoveAll(i => i.owner == this); }
		public void CancelInvoke (string methodName) { Host.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }

		public static void print (object message) { Console.WriteLine(message); }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal float resumeAt;
		internal int yieldFrame;
		internal bool done;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }
}
