/*
 * Lets the player buy level 5 with saved coins. It hides the buy button and the lock image once
 * the saved "level5Unlocked" value is 1. The button handler re-reads both the flag and the coin
 * total from PlayerPrefs before checking them.
 */
using UnityEngine;
using UnityEngine.UI;

public class level5CoinUnlock : MonoBehaviour
{
	public int level5Unlocked;
	public int coins;

	public Button level5Button;
	public Image unlock5Image;
	public Text unlock5Text;

	int level5cost = 9500;


	void Awake ()
	{
		level5Unlocked = PlayerPrefs.GetInt ("level5Unlocked");

		coins = PlayerPrefs.GetInt ("Coins");

	}

	void Start ()
	{
		
	}
	
	void Update ()
	{

		level5Unlocked = PlayerPrefs.GetInt ("level5Unlocked");


		if (level5Unlocked == 1) {
			level5Button.enabled = false;
			unlock5Image.enabled = false;

		} else {
			level5Button.enabled = true;
			unlock5Image.enabled = true;
		}
	}

	public void unlockLevel5Coins ()
	{


	
			level5Unlocked = PlayerPrefs.GetInt ("level5Unlocked");

			coins = PlayerPrefs.GetInt ("Coins");

			if (level5Unlocked == 1) {
				return;

			}



			// The player needs strictly more coins than the price. With 9600 coins level 5 is
			// bought and 100 remain, but with exactly 9500 the purchase is refused.
			if (coins > level5cost) {

				level5Unlocked = 1;
				coins -= level5cost;


				PlayerPrefs.SetInt ("level5Unlocked", level5Unlocked);

				PlayerPrefs.SetInt ("Coins", coins);


			} else {


				return;
			}
		
		
	}
}
