using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the level 4 best score as a percentage on the level select menu.
/// </summary>
public class Level4MenuScore : MonoBehaviour
{//This script puts score on Level 4 Select menu

	Text text;

	public int L4HighScore;


	void Awake ()
	{
		text = GetComponent<Text> ();

		L4HighScore = PlayerPrefs.GetInt ("L4HighScore");


	}

	void Start ()
	{
		L4HighScore = PlayerPrefs.GetInt ("L4HighScore");

	}
	
	void Update ()
	{
		// The score is read only at load, so the label does not change while this menu is open.
		text.text = "HighScore " + L4HighScore + "%";

	}
}
