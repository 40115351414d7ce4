using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Shows the saved coin total, read again every frame so purchases and rewards appear at once.
/// </summary>
public class coinTotal : MonoBehaviour
{
   

    Text text;

	public int coins;

	public int coin ;

    // Use this for initialization
    void Awake ()
	{

		
        text = GetComponent<Text> ();
		coins = PlayerPrefs.GetInt ("Coins");
		
		
    }

    // Use this for initialization
    void Start()
	{
			
	}
    
    // Update is called once per frame
    void Update ()
	{
	
		coins = PlayerPrefs.GetInt ("Coins");
		text.text = "" + coins;
				
	}

	public void AddUpTheCoins()
	{



	}

    
}
