/*
 * Counts the coins collected in this run. When moreCoin is set, the next Update clears it, adds
 * one to both the run count and the saved total, and shows the run count as "+N".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class coinManager : MonoBehaviour
{
    

    Text text;

	public int coins;
	
	public int coin ;

    public int newCoins;

	public bool moreCoin;


    // Use this for initialization
    void Awake ()
	{
        text = GetComponent<Text> ();



		coins = PlayerPrefs.GetInt ("Coins");

        

    }

    void Start ()
	{

	}
    

    // Update is called once per frame
    void Update ()
	{

		if (moreCoin)
		{
			moreCoin = false;
			coin += 1;
			coins += 1;
			
			PlayerPrefs.SetInt ("Coins", coins);	
			
		}
		
        text.text = "+" + coin;
    }

}
