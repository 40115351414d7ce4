using System;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays the scenes as the example builds them, frame by frame, from cleared PlayerPrefs and no
/// held key; what the game prints is kept in log.
/// </summary>
public abstract class Play
{
	protected readonly StringWriter log = new StringWriter ();

	protected Play ()
	{
		PlayerPrefs.DeleteAll ();
		Input.Release ("space");
		Input.Release ("mouse 0");
		InterstitialAd.noFill = false;
		Engine.SceneBuilder = Scenes.Build;
		Console.SetOut (log);
	}

	protected static void Open (string scene)
	{
		Engine.Load (scene);
		Engine.Step ();
	}

	/// <summary>
	/// Clicks the button, then runs frames until one draws without loading a scene.
	/// </summary>
	protected static void Tap (string name)
	{
		Get<Button> (name).Click ();
		while (Engine.Step ()) {
		}
	}

	protected static T Get<T> (string name) => GameObject.Find (name).GetComponent<T> ();

	protected static string Scene => SceneManager.GetActiveScene ().name;

	protected static int Saved (string key) => PlayerPrefs.GetInt (key);

	protected static void Save (string key, int value) => PlayerPrefs.SetInt (key, value);

	protected static Vector3 Player => GameObject.Find ("player").transform.position;

	/// <summary>
	/// Runs to x 40 of a level and jumps, holding the key 0.3 s: clear of the obstacle at x 50.
	/// </summary>
	protected static void JumpTheObstacle ()
	{
		while (Player.x < 40)
			Engine.Step ();
		Input.Press ("space");
		Engine.Run (0.3f);
		Input.Release ("space");
	}
}
