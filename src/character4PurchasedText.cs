/*
 * Hides the price text once character 4 is bought. The check uses the "player4Purchased" value,
 * which is read only once in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class character4PurchasedText : MonoBehaviour
{
	int player4purchased;

	public Text text;

	void Awake ()
	{
		
		player4purchased = PlayerPrefs.GetInt ("player4Purchased");

		
	}

	void Start ()
	{

	}
	
	void Update ()
	{

		if (player4purchased == 1) {
			text.enabled = false;
			
		} else {
			text.enabled = true;
		}

	}
}
