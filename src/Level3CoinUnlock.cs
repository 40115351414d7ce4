/*
 * Lets the player buy level 3 with saved coins. It hides the buy button and the lock image once
 * the saved "level3Unlocked" value is 1. Update re-reads that flag every frame, so
 * unlockLevel3Coins, the button handler, checks the current saved state.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level3CoinUnlock : MonoBehaviour
{
	public int level3Unlocked;
	public int coins;

	public Button level3Button;
	public Image unlock3Image;
	public Text unlock3Text;

	int level3cost = 3500;


	void Awake ()
	{
		level3Unlocked = PlayerPrefs.GetInt ("level3Unlocked");

		coins = PlayerPrefs.GetInt ("Coins");

	}

	void Start ()
	{
		
	}
	
	void Update ()
	{

		level3Unlocked = PlayerPrefs.GetInt ("level3Unlocked");


		if (level3Unlocked == 1) {
			level3Button.enabled = false;
			unlock3Image.enabled = false;

		} else {
			level3Button.enabled = true;
			unlock3Image.enabled = true;
		}
	}

	public void unlockLevel3Coins ()
	{


	
			coins = PlayerPrefs.GetInt ("Coins");

			if (level3Unlocked == 1) {
				return;

			}



			// The player needs strictly more coins than the price. With 3600 coins the purchase
			// goes through and leaves 100, but with exactly 3500 it is refused and nothing is
			// saved.
			if (coins > level3cost) {

				level3Unlocked = 1;
				coins -= level3cost;


				PlayerPrefs.SetInt ("level3Unlocked", level3Unlocked);

				PlayerPrefs.SetInt ("Coins", coins);


			} else {


				return;
			}
		
		
	}
}
