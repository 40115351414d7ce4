using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the level 2 best score as a percentage, read once when the scene loads.
/// </summary>
public class level2MenuScore : MonoBehaviour
{//This script puts score on Level 2 Select menu

	Text text;

	public int L2HighScore;


	void Awake ()
	{
		text = GetComponent<Text> ();

		L2HighScore = PlayerPrefs.GetInt ("L2HighScore");


	}

	void Start ()
	{

	}
	
	void Update ()
	{
		text.text = "HighScore " + L2HighScore + "%";

	}
}
