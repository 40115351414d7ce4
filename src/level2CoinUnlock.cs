/*
 * Lets the player buy level 2 with saved coins. It hides the buy button and the lock image once
 * the saved "level2Unlocked" value is 1. Update re-reads that flag every frame, so
 * unlockLevel2Coins, the button handler, checks the current saved state.
 */
using UnityEngine;
using UnityEngine.UI;

public class level2CoinUnlock : MonoBehaviour
{
	public int level2Unlocked;
	public int coins;

	public Button level2Button;
	public Image unlock2Image;
	public Text unlock2Text;

	int level2cost = 1500;


	void Awake ()
	{
		level2Unlocked = PlayerPrefs.GetInt ("level2Unlocked");

		coins = PlayerPrefs.GetInt ("Coins");

	}

	void Start ()
	{
		
	}
	
	void Update ()
	{

		level2Unlocked = PlayerPrefs.GetInt ("level2Unlocked");


		if (level2Unlocked == 1) {
			level2Button.enabled = false;
			unlock2Image.enabled = false;

		} else {
			level2Button.enabled = true;
			unlock2Image.enabled = true;
		}
	}

	public void unlockLevel2Coins ()
	{


	
			coins = PlayerPrefs.GetInt ("Coins");

			if (level2Unlocked == 1) {
				return;

			}



			// The player needs strictly more coins than the price. With 1600 coins level 2 is
			// bought and 100 remain, but with exactly 1500 the purchase is refused.
			if (coins > level2cost) {

				level2Unlocked = 1;
				coins -= level2cost;


				PlayerPrefs.SetInt ("level2Unlocked", level2Unlocked);

				PlayerPrefs.SetInt ("Coins", coins);


			} else {


				return;
			}
		
		
	}
}
