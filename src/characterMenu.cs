/*
 * Buys and selects playable characters with saved coins. If a character is already owned, its
 * button handler just saves its number under "PlayerSet". If it is not owned and the player has
 * more coins than its price, the handler deducts the price and saves the selection, the new coin
 * total and the purchase flag together. Coins and purchase flags are read once in Awake and then
 * kept up to date in the fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class characterMenu : MonoBehaviour
{
	public int playerSet;

	public int coins;

	public int player2purchased;
	public int player3purchased;
	public int player4purchased;

	int player2cost = 500;
	int player3cost = 1500;
	int player4cost = 4000;

	void Awake ()
	{
		playerSet = PlayerPrefs.GetInt ("PlayerSet");

		coins = PlayerPrefs.GetInt ("Coins");


		player2purchased = PlayerPrefs.GetInt ("player2Purchased");
		player3purchased = PlayerPrefs.GetInt ("player3Purchased");
		player4purchased = PlayerPrefs.GetInt ("player4Purchased");

	}

	void Start ()
	{
	
	
	}

	/// <summary>
	/// Character 1 has no price and no purchase flag, so selecting it always succeeds.
	/// </summary>
	public void character1Selected()
	{
		playerSet = 1;
		

		PlayerPrefs.SetInt ("PlayerSet", playerSet);

	}

	public void character2Selected()
	 {
		if (player2purchased == 1)
			 {
				playerSet = 2;
			

				PlayerPrefs.SetInt ("PlayerSet", playerSet);
			 } 
		else if (coins > player2cost) 
			 {
						playerSet = 2;
						player2purchased = 1;
						coins -= player2cost;

						PlayerPrefs.SetInt ("PlayerSet", playerSet);
						PlayerPrefs.SetInt ("Coins", coins);
						PlayerPrefs.SetInt ("player2Purchased", player2purchased);
					} 
		else 
					{
						return;
					}
	 }

	public void character3Selected()
	{
		if (player3purchased == 1) 
				{
					playerSet = 3;
					PlayerPrefs.SetInt ("PlayerSet", playerSet);
				} 
		else if (coins > player3cost) 
				{
					playerSet = 3;
					player3purchased = 1;
					coins -= player3cost;

					PlayerPrefs.SetInt ("PlayerSet", playerSet);
					PlayerPrefs.SetInt ("Coins", coins);
					PlayerPrefs.SetInt ("player3Purchased", player3purchased);
				} 
		else 
				{
					return;
				}
	}

	public void character4Selected()
	{
		if (player4purchased == 1) 
				{
					playerSet = 4;
					PlayerPrefs.SetInt ("PlayerSet", playerSet);
				} 
		else if (coins > player4cost) 
				{
					playerSet = 4;
					player4purchased = 1;
					coins -= player4cost;

					PlayerPrefs.SetInt ("PlayerSet", playerSet);
					PlayerPrefs.SetInt ("Coins", coins);
					PlayerPrefs.SetInt ("player4Purchased", player4purchased);
				} 
		else 
				{
					return;
				}
	}
}
