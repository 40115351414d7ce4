/*
 * Hides the coin price image once character 3 is bought. The check uses the "player3Purchased"
 * value, which is read only once in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class character3purchased : MonoBehaviour
{
	int player3purchased;

	public Image coin;

	void Awake ()
	{
		
		player3purchased = PlayerPrefs.GetInt ("player3Purchased");

		
	}

	void Start ()
	{

	}
	
	void Update ()
	{

		if (player3purchased == 1) {
			coin.enabled = false;
		
		} else {
			coin.enabled = true;
		}

	}
}
