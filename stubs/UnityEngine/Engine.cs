// Stand-in for the Unity engine (UnityEngine), not Unity's code: the frame loop, scene loading,
// time, input, saved preferences and the engine's static helpers, in their plainest form. The host
// (the example, or a test) hands Engine its scene builder and steps the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// What the engine itself does: builds scenes by name through the host's builder and runs
	/// frames of 1/60 s.
	/// </summary>
	public static class Engine
	{
		public static Action<string> SceneBuilder;

		internal static string pendingScene;
		static readonly List<(MonoBehaviour owner, float due, Action act)> timers = new List<(MonoBehaviour, float, Action)> ();
		static int frame;

		/// <summary>
		/// Destroys the scene's objects and builds the scene of that name at once.
		/// </summary>
		public static void Load (string name)
		{
			pendingScene = null;
			foreach (GameObject g in GameObject.all.ToList ())
				Object.Destroy (g);
			timers.Clear ();
			SceneManager.active = name;
			SceneBuilder (name);
		}

		/// <summary>
		/// One frame: Start where due, FixedUpdate, physics, Update, due Invokes and coroutines,
		/// then a scene load asked for during the frame. Tells whether it loaded one.
		/// </summary>
		public static bool Step ()
		{
			Time.time = frame / 60f;
			foreach (MonoBehaviour b in Behaviours ())
				if (b && b.enabled && !b.started) {
					b.started = true;
					b.Send ("Start");
				}
			foreach (MonoBehaviour b in Behaviours ())
				if (b && b.enabled)
					b.Send ("FixedUpdate");
			Physics2D.Simulate ();
			foreach (MonoBehaviour b in Behaviours ())
				if (b && b.enabled)
					b.Send ("Update");
			var due = timers.Where (t => t.due <= Time.time).ToList ();
			timers.RemoveAll (due.Contains);
			foreach (var t in due)
				if (t.owner)
					t.act ();
			Input.NextFrame ();
			frame++;
			if (pendingScene == null)
				return false;
			Load (pendingScene);
			return true;
		}

		public static void Run (float seconds)
		{
			for (int i = 0; i < Math.Round (seconds * 60); i++)
				Step ();
		}

		static List<MonoBehaviour> Behaviours () => GameObject.all.SelectMany (g => g.GetComponents<MonoBehaviour> ()).ToList ();

		internal static void Later (MonoBehaviour owner, float delay, Action act) => timers.Add ((owner, Time.time + delay, act));

		/// <summary>
		/// Runs a coroutine to its next yield; a WaitForSeconds resumes it that much later, anything
		/// else the next frame.
		/// </summary>
		internal static void Resume (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ())
				Later (owner, routine.Current is WaitForSeconds w ? w.seconds : Time.deltaTime, () => Resume (owner, routine));
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime => 1 / 60f;

		public static float smoothDeltaTime => 1 / 60f;

		public static float timeScale = 1;
	}

	public static class Application
	{
		public static int targetFrameRate;

		public static void LoadLevel (string name) => SceneManager.LoadScene (name);

		public static void OpenURL (string url) => Debug.Log ("Opens " + url);
	}

	public static class QualitySettings
	{
		public static int vSyncCount;
	}

	/// <summary>
	/// Keys and mouse buttons ("mouse 0") that the host presses and lets go between frames.
	/// </summary>
	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string> ();
		static readonly HashSet<string> before = new HashSet<string> ();

		public static void Press (string key) => held.Add (key);

		public static void Release (string key) => held.Remove (key);

		public static bool GetKey (string key) => held.Contains (key);

		public static bool GetKeyDown (string key) => held.Contains (key) && !before.Contains (key);

		public static bool GetKeyUp (string key) => !held.Contains (key) && before.Contains (key);

		public static bool GetMouseButton (int button) => GetKey ("mouse " + button);

		public static bool GetMouseButtonDown (int button) => GetKeyDown ("mouse " + button);

		public static bool GetMouseButtonUp (int button) => GetKeyUp ("mouse " + button);

		internal static void NextFrame ()
		{
			before.Clear ();
			before.UnionWith (held);
		}
	}

	/// <summary>
	/// Saved values, kept as key=value lines in PlayerPrefs.txt in the working directory: read at
	/// first use, written by Save.
	/// </summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values ()
		{
			if (values == null) {
				values = new Dictionary<string, int> ();
				if (File.Exists (file))
					foreach (string line in File.ReadAllLines (file))
						values [line.Substring (0, line.IndexOf ('='))] = int.Parse (line.Substring (line.IndexOf ('=') + 1));
			}
			return values;
		}

		public static int GetInt (string key) => Values ().TryGetValue (key, out int value) ? value : 0;

		public static void SetInt (string key, int value) => Values () [key] = value;

		public static void Save () => File.WriteAllLines (file, Values ().Select (p => p.Key + "=" + p.Value));

		public static void DeleteAll () => values = new Dictionary<string, int> ();
	}

	/// <summary>
	/// The game ships no assets here, so nothing is found.
	/// </summary>
	public static class Resources
	{
		public static T Load<T> (string path) where T : Object => null;
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class Mathf
	{
		public static float Round (float f) => (float) Math.Round (f);

		public static int FloorToInt (float f) => (int) Math.Floor (f);
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
		public bool isLoaded;
	}

	/// <summary>
	/// A scene asked for is loaded at the end of the frame; only one scene is open at a time.
	/// </summary>
	public static class SceneManager
	{
		internal static string active;

		public static void LoadScene (string name) => Engine.pendingScene = name;

		public static Scene GetActiveScene () => new Scene { name = active, isLoaded = true };

		public static Scene GetSceneByName (string name) => new Scene { name = name, isLoaded = name == active };
	}
}
