/*
 * Grants every character and level in a single call. Unlock sets the purchase flags for characters
 * 2–4 and the unlock flags for levels 2–6 to 1, then writes each one to PlayerPrefs. Awake only
 * copies the current saved values into the fields, and Unlock overwrites them without reading
 * them.
 */
using UnityEngine;

public class UnlockAll : MonoBehaviour {

	public int player2purchased;
	public int player3purchased;
	public int player4purchased;

	public int level2Unlocked;
	public int level3Unlocked;
	public int level4Unlocked;
	public int level5Unlocked;
	public int level6Unlocked;

	/// <summary>
	/// This is the value written for every flag. Other scripts treat 1 as bought or unlocked, so
	/// any other value would leave those checks false.
	/// </summary>
	int unlocker = 1;

	void Awake () {
	
		
		player2purchased = PlayerPrefs.GetInt ("player2Purchased");
		player3purchased = PlayerPrefs.GetInt ("player3Purchased");
		player4purchased = PlayerPrefs.GetInt ("player4Purchased");

		level2Unlocked = PlayerPrefs.GetInt ("level2Unlocked");
		level3Unlocked = PlayerPrefs.GetInt ("level3Unlocked");
		level4Unlocked = PlayerPrefs.GetInt ("level4Unlocked");
		level5Unlocked = PlayerPrefs.GetInt ("level5Unlocked");
		level6Unlocked = PlayerPrefs.GetInt ("level6Unlocked");

	}


	/// <summary>
	/// Sets the fields and the saved keys for characters 2–4 and levels 2–6 to 1.
	/// </summary>
	public void Unlock ()
	{
		
		player2purchased = unlocker;
		player3purchased = unlocker;
		player4purchased = unlocker;
		level2Unlocked = unlocker;
		level3Unlocked = unlocker;
		level4Unlocked = unlocker;
		level5Unlocked = unlocker;
		level6Unlocked = unlocker;


		

		// Scripts that re-read these keys every frame, such as the level unlock graphics, show the
		// change on their next Update.
		PlayerPrefs.SetInt ("player2Purchased", player2purchased);
		PlayerPrefs.SetInt ("player3Purchased", player3purchased);
		PlayerPrefs.SetInt ("player4Purchased", player4purchased);

		PlayerPrefs.SetInt ("level2Unlocked", level2Unlocked);
		PlayerPrefs.SetInt ("level3Unlocked", level3Unlocked);
		PlayerPrefs.SetInt ("level4Unlocked", level4Unlocked);
		PlayerPrefs.SetInt ("level5Unlocked", level5Unlocked);
		PlayerPrefs.SetInt ("level6Unlocked", level6Unlocked);

	}
}
