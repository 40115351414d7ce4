using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Opens level 3 once the level 2 high score is over 99, or once it has been bought.
/// </summary>
public class Level3Unlock : MonoBehaviour

{

	public int L2HighScore;

	public int level3Unlocked;



	public Button level3;

	// Use this for initialization
	void Awake ()
	{

		L2HighScore = PlayerPrefs.GetInt ("L2HighScore");

		
		level3Unlocked = PlayerPrefs.GetInt ("level3Unlocked");
	

	}

	// Use this for initialization
	void Start ()
	{

		
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Re-read each frame so a coin purchase made on this menu takes effect at once.
		level3Unlocked = PlayerPrefs.GetInt ("level3Unlocked");



		// L2HighScore is read only in Awake, so a new score shows after the scene reloads.
		if (L2HighScore > 99 || level3Unlocked == 1) {
			level3.interactable = true;

			level3Unlocked = 1;

			// Saves the flag so the unlock stays even if the score is later lower.
			PlayerPrefs.SetInt ("level3Unlocked", level3Unlocked);
		}


	}
}
