using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Opens level 5 once the level 4 high score is over 99, or once it has been bought.
/// </summary>
public class level5Unlock : MonoBehaviour

{

	public int L4HighScore;

	public int level5Unlocked;



	public Button level5;

	// Use this for initialization
	void Awake ()
	{

		L4HighScore = PlayerPrefs.GetInt ("L4HighScore");

		
		level5Unlocked = PlayerPrefs.GetInt ("level5Unlocked");
	

	}

	// Use this for initialization
	void Start ()
	{

		
	}
	
	// Update is called once per frame
	void Update ()
	{

		level5Unlocked = PlayerPrefs.GetInt ("level5Unlocked");



		// L4HighScore is read only in Awake, so a new score takes effect on the next load.
		if (L4HighScore > 99 || level5Unlocked == 1) {
			level5.interactable = true;

			level5Unlocked = 1;

			PlayerPrefs.SetInt ("level5Unlocked", level5Unlocked);
		}


	}
}
