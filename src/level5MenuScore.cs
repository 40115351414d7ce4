using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the level 5 best score as a percentage.
/// </summary>
public class level5MenuScore : MonoBehaviour
{//This script puts score on Level 5 Select menu

	Text text;

	public int L5HighScore;


	void Awake ()
	{
		text = GetComponent<Text> ();

		L5HighScore = PlayerPrefs.GetInt ("L5HighScore");


	}

	void Start ()
	{
		// Read again in Start; the value is fixed for the life of the scene.
		L5HighScore = PlayerPrefs.GetInt ("L5HighScore");

	}
	
	void Update ()
	{
		text.text = "HighScore " + L5HighScore + "%";

	}
}
