/*
 * Hides the price text once character 3 is bought. The check uses the "player3Purchased" value,
 * which is read only once in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class character3purchasedtext : MonoBehaviour
{
	int player3purchased;

	public Text text;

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
			text.enabled = false;
			
		} else {
			text.enabled = true;
		}

	}
}
