/*
 * Lets the player buy level 4 with saved coins. It hides the buy button and the lock image once
 * the saved "level4Unlocked" value is 1. Update re-reads that flag every frame, so
 * unlockLevel4Coins, the button handler, checks the current saved state.
 */
using UnityEngine;
using UnityEngine.UI;

public class level4CoinUnlock : MonoBehaviour
{
	public int level4Unlocked;
	public int coins;

	public Button level4Button;
	public Image unlock4Image;
	public Text unlock4Text;

	int level4cost = 9000;


	void Awake ()
	{
		level4Unlocked = PlayerPrefs.GetInt ("level4Unlocked");

		coins = PlayerPrefs.GetInt ("Coins");

	}

	void Start ()
	{
		
	}
	
	void Update ()
	{

		level4Unlocked = PlayerPrefs.GetInt ("level4Unlocked");


		if (level4Unlocked == 1) {
			level4Button.enabled = false;
			unlock4Image.enabled = false;

		} else {
			level4Button.enabled = true;
			unlock4Image.enabled = true;
		}
	}

	public void unlockLevel4Coins ()
	{


	
			coins = PlayerPrefs.GetInt ("Coins");

			if (level4Unlocked == 1) {
				return;

			}



			// The player needs strictly more coins than the price. With 9100 coins level 4 is
			// bought and 100 remain, but with exactly 9000 the purchase is refused.
			if (coins > level4cost) {

				level4Unlocked = 1;
				coins -= level4cost;


				PlayerPrefs.SetInt ("level4Unlocked", level4Unlocked);

				PlayerPrefs.SetInt ("Coins", coins);


			} else {


				return;
			}
		
		
	}
}
