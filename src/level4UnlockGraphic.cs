/*
 * Hides the lock image once the saved "level4Unlocked" value is 1. It re-reads that value every
 * frame, so a purchase made elsewhere shows on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class level4UnlockGraphic : MonoBehaviour
{

	public int level4Unlocked;

	public Image unlockImage;

	void Awake ()
	{


		level4Unlocked = PlayerPrefs.GetInt ("level4Unlocked");

	}

	void Start ()
	{
		
	}
	
	void Update ()
	{


		level4Unlocked = PlayerPrefs.GetInt ("level4Unlocked");

		
		if (level4Unlocked == 1)
		{
			unlockImage.enabled = false;
			
		} else 
		{
			unlockImage.enabled = true;
		}
		


		
	}
}
