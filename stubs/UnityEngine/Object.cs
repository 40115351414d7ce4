// Stand-in for the Unity engine (UnityEngine), not Unity's code: objects, components and
// behaviours in the plainest form that lets the game's scripts run. Engine.cs runs the frames.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool (Object o) => o != null && !o.destroyed;

		public static T FindObjectOfType<T> () => FindObjectsOfType<T> ().FirstOrDefault ();

		public static T[] FindObjectsOfType<T> () => GameObject.all.SelectMany (g => g.components).OfType<T> ().ToArray ();

		public static void Destroy (Object o)
		{
			GameObject g = (GameObject) o;
			GameObject.all.Remove (g);
			g.destroyed = true;
			foreach (Component c in g.components)
				c.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();

		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			all.Add (this);
			transform = AddComponent<Transform> ();
		}

		/// <summary>
		/// As in the engine, Awake and OnEnable of a script run as it is added.
		/// </summary>
		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour b) {
				b.Send ("Awake");
				b.Send ("OnEnable");
			}
			return c;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T[] GetComponents<T> () => components.OfType<T> ().ToArray ();

		public static GameObject FindGameObjectWithTag (string tag) => all.FirstOrDefault (g => g.tag == tag);

		public static GameObject Find (string name) => all.FirstOrDefault (g => g.name == name);

		public void SendMessage (string method, object value)
		{
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour> ())
				b.Send (method, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T> () => gameObject.GetComponent<T> ();

		public T[] GetComponents<T> () => gameObject.GetComponents<T> ();
	}

	public class Transform : Component
	{
		Transform parent;
		Vector3 local;

		public Vector3 position {
			get => parent == null ? local : parent.position + local;
			set => local = parent == null ? value : value - parent.position;
		}

		/// <summary>
		/// Keeps the world position; from then on this transform moves with its parent.
		/// </summary>
		public void SetParent (Transform newParent)
		{
			Vector3 world = position;
			parent = newParent;
			position = world;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Calls the script's method of that name, private ones too, if it has one.
		/// </summary>
		internal void Send (string method, params object[] args)
		{
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		public void Invoke (string methodName, float time) => Engine.Later (this, time, () => Send (methodName));

		public void StartCoroutine (IEnumerator routine) => Engine.Resume (this, routine);

		public static void print (object message) => Debug.Log (message);
	}

	public class ScriptableObject : Object
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}
