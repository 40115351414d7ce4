using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Opens level 4 once the level 3 high score is over 99, or once it has been bought.
/// </summary>
public class Level4Unlock : MonoBehaviour

{

	public int L3HighScore;

	public int level4Unlocked;



	public Button level4;

	// Use this for initialization
	void Awake ()
	{

		L3HighScore = PlayerPrefs.GetInt ("L3HighScore");

		
		level4Unlocked = PlayerPrefs.GetInt ("level4Unlocked");
	

	}

	// Use this for initialization
	void Start ()
	{

		
	}
	
	// Update is called once per frame
	void Update ()
	{

		level4Unlocked = PlayerPrefs.GetInt ("level4Unlocked");



		// A score of 100 passes and 99 does not. Once unlocked, the flag is written back every
		// frame.
		if (L3HighScore > 99 || level4Unlocked == 1) {
			level4.interactable = true;

			level4Unlocked = 1;

			PlayerPrefs.SetInt ("level4Unlocked", level4Unlocked);
		}


	}
}
