using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Opens level 2 once the first level's high score ("HighScore") is over 99, or once it has been
/// bought.
/// </summary>
public class LevelUnlock : MonoBehaviour
{

	public int HighScore;

	public int level2Unlocked;

	public Button level2;
	
	// Use this for initialization
	void Awake ()
	{

		HighScore = PlayerPrefs.GetInt ("HighScore");
		
		level2Unlocked = PlayerPrefs.GetInt ("level2Unlocked");
		
	}
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		level2Unlocked = PlayerPrefs.GetInt ("level2Unlocked");
		

		// The flag is only ever set to 1 here and never cleared, so the level stays open.
		if (HighScore > 99 || level2Unlocked == 1) {
				level2.interactable = true;

			level2Unlocked = 1;

			PlayerPrefs.SetInt ("level2Unlocked", level2Unlocked);
		}

		

		
	}
}
