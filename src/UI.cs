/*
 * Holds the game's menu objects, audio sources and saved progress for the UI buttons. Awake loads
 * coins, character purchases, level unlock flags and the no-ads flag from PlayerPrefs. OnEnable
 * loads the managerVars asset and every level's high score each time the object is enabled. The
 * public methods act as button handlers: one restarts the "game" scene, one opens the store page,
 * and one shows a rewarded ad.
 */
using UnityEngine;

using UnityEngine.UI;
using System;

using UnityEngine.SceneManagement;


public class UI : MonoBehaviour
{

	public static event Action onRewardedVideoReceivedRewardEvent;
	public int timesDied;

	public int HighScore;
	public int L2HighScore;
	public int L3HighScore;
	public int L4HighScore;

	public int L5HighScore;
	public int L6HighScore;

	public int tutorialScore;

	public managerVars vars;


	public GameObject firstMenu;


	public GameObject inGameMenu;


	public GameObject pauseMenu;


	public GameObject gameOverMenu;

	public GameObject gameTitle;


	public GameObject currentCharacter;

	public GameObject character;


	public GameObject rateButton;

	public GameObject leaderBoardButton;

	public GameObject FPSText;


	public int selectedCharacter;


	public AudioSource characterSpeaker;

	public AudioSource characterSpeaker2;

	public AudioSource coinSpeaker;

	public AudioSource gameSpeaker;

	public int player2purchased;
	public int player3purchased;
	public int player4purchased;

	public int level2Unlocked;
	public int level3Unlocked;
	public int level4Unlocked;
	public int level5Unlocked;
	public int level6Unlocked;

	public int coins;

	public float totTime;
	public float secTime = 2f;

	public bool noAdsIAPOwned;
	public int noAdsIAPIntOwned;




	void Awake ()
	{





		//loads coins
		coins = PlayerPrefs.GetInt ("Coins");

		player2purchased = PlayerPrefs.GetInt ("player2Purchased");
		player3purchased = PlayerPrefs.GetInt ("player3Purchased");
		player4purchased = PlayerPrefs.GetInt ("player4Purchased");

		level2Unlocked = PlayerPrefs.GetInt ("level2Unlocked");
		level3Unlocked = PlayerPrefs.GetInt ("level3Unlocked");
		level4Unlocked = PlayerPrefs.GetInt ("level4Unlocked");
		level5Unlocked = PlayerPrefs.GetInt ("level5Unlocked");
		level6Unlocked = PlayerPrefs.GetInt ("level6Unlocked");

		noAdsIAPIntOwned = PlayerPrefs.GetInt ("noAdsOwned");


	

	}


	void OnEnable ()
    {





		// Loads the managerVars asset named "managerVarsContainer" from a Resources folder. The
		// result is null if no asset has that name.
		vars = Resources.Load<managerVars> ("managerVarsContainer");

		timesDied = PlayerPrefs.GetInt ("timesDied");//loads times died



		// High scores are read in OnEnable rather than Awake, so they are read again each time the
		// object is re-enabled and not only once at creation.
		HighScore = PlayerPrefs.GetInt ("HighScore");

		L2HighScore = PlayerPrefs.GetInt ("L2HighScore");

		L3HighScore = PlayerPrefs.GetInt ("L3HighScore");

		L4HighScore = PlayerPrefs.GetInt ("L4HighScore");

		L5HighScore = PlayerPrefs.GetInt ("L5HighScore");

		L6HighScore = PlayerPrefs.GetInt ("L6HighScore");

		tutorialScore = PlayerPrefs.GetInt ("tutorialScore");

	}//end OnEnable



	void Update ()
	{

	


	}//end Update






	/// <summary>
	/// Shows the rewarded interstitial only when the ad plugin reports one as ready; otherwise it
	/// returns and nothing is shown. This method grants no reward itself.
	/// </summary>
	public void rewardsVideo ()
	{

		//rewarded video for nextlevel revive
		if (AppLovin.IsIncentInterstitialReady ()) {
			
			AppLovin.ShowRewardedInterstitial ();
	     

		} else {
			return;


		}


	}//end Reward function




	public void HandleRewards ()
	{

	}//end HandleRewards





	public void onRewardedVideoLoadedEvent ()
	{        //you can add things here if you wish
		
		
	}//end onRewardedVideoLoadedEvent




	public void restartGame ()
	{    
		// Writes PlayerPrefs to disk before loading the scene, so values set during this session
		// persist if the app closes afterwards.
		PlayerPrefs.Save ();
		
		SceneManager.LoadScene ("game");
	}//end restartGame button function

	
	public void rate ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dancing.hotdog");

	}//end Rate






	public void leaderBoard ()
	{

	}//end leaderBoard

	


}//end UI
