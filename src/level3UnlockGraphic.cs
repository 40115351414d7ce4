/*
 * Hides the lock image once the saved "level3Unlocked" value is 1. It re-reads that value every
 * frame, so a purchase made elsewhere shows on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class level3UnlockGraphic : MonoBehaviour
{

	public int level3Unlocked;

	public Image unlockImage;

	void Awake ()
	{


		level3Unlocked = PlayerPrefs.GetInt ("level3Unlocked");

	}

	void Start ()
	{
		
	}
	
	void Update ()
	{


		level3Unlocked = PlayerPrefs.GetInt ("level3Unlocked");

		
		if (level3Unlocked == 1)
		{
			unlockImage.enabled = false;
			
		} else 
		{
			unlockImage.enabled = true;
		}
		
	}
}
