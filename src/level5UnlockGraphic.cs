/*
 * Hides the lock image once the saved "level5Unlocked" value is 1. It re-reads that value every
 * frame, so a purchase made elsewhere shows on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class level5UnlockGraphic : MonoBehaviour
{

	public int level5Unlocked;

	public Image unlockImage;

	void Awake ()
	{


		level5Unlocked = PlayerPrefs.GetInt ("level5Unlocked");

	}

	void Start ()
	{
		
	}
	
	void Update ()
	{


		level5Unlocked = PlayerPrefs.GetInt ("level5Unlocked");

		
		if (level5Unlocked == 1)
		{
			unlockImage.enabled = false;
			
		} else 
		{
			unlockImage.enabled = true;
		}
		
	}
}
