// Stand-in for the Unity engine's animation, sound, sprites and UI (UnityEngine, UnityEngine.UI),
// not Unity's code: each keeps what the scripts set, in its plainest form.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Remembers the bools and the last trigger set; there are no animation clips.
	/// </summary>
	public class Animator : Behaviour
	{
		public string lastTrigger;
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetTrigger (string name) => lastTrigger = name;

		public void SetBool (string name, bool value) => bools [name] = value;
	}

	/// <summary>
	/// There are no clips: a sound that isn't looped plays for one second.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public bool loop;
		bool playing;
		float startedAt;

		public bool isPlaying => enabled && playing && (loop || Time.time - startedAt < 1);

		public void Play ()
		{
			if (!enabled)
				return;
			playing = true;
			startedAt = Time.time;
		}

		public void Stop () => playing = false;
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	/// <summary>
	/// A blank picture with a name.
	/// </summary>
	public class Sprite : Object
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public readonly ButtonClickedEvent onClick = new ButtonClickedEvent ();

		/// <summary>
		/// A click does nothing unless the button is enabled and interactable.
		/// </summary>
		public void Click ()
		{
			if (enabled && interactable)
				onClick.Invoke ();
		}

		public class ButtonClickedEvent
		{
			event Action listeners;

			public void AddListener (Action call) => listeners += call;

			public void Invoke () => listeners?.Invoke ();
		}
	}
}
