using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the level 3 best score as a percentage.
/// </summary>
public class level3menuScore : MonoBehaviour
{//This script puts score on Level 3 Select menu

	Text text;

	public int L3HighScore;


	void Awake ()
	{
		text = GetComponent<Text> ();

		L3HighScore = PlayerPrefs.GetInt ("L3HighScore");


	}

	void Start ()
	{
		// Read in both Awake and Start; the value is not updated after that.
		L3HighScore = PlayerPrefs.GetInt ("L3HighScore");

	}
	
	void Update ()
	{
		text.text = "HighScore " + L3HighScore + "%";

	}
}
