using UnityEngine;
using System;

/// <summary>
/// Receives AppLovin SDK event strings and pays 50 coins for each approved reward.
/// </summary>
public class applovinlistener : MonoBehaviour {

	public int coins;

	void Start (){
		AppLovin.SetUnityAdListener (gameObject.name);
	}

	void onAppLovinEventReceived ( string ev ){

		// Contains is used because the event strings can carry extra text around the event name.
		if ( ev.Contains ("REWARDAPPROVEDINFO")){


			// Adds to the saved "Coins" value: a saved 1200 becomes 1250.
			coins = PlayerPrefs.GetInt ("Coins") + 50;

			PlayerPrefs.SetInt ("Coins", coins);
			coins = PlayerPrefs.GetInt ("Coins");

		}else if ( ev.Contains ("LOADEDREWARDED")){
			
			//rewarded video is loaded, which means it is ready to be shown now.
			
		}else if ( ev.Contains ("LOADREWARDEDFAILED")){
			
			// rewarded video did not load for some reason. You should try loading
			// another video here if you think this is a critical event.
			
		}else if (ev.Contains ("HIDDENREWARDED")){
			
			//people can skip our videos, so you might want to implement a feature to punish that.
			
			//unless you did that above, just preload another video for next time
			
			AppLovin.LoadRewardedInterstitial ( );
			
		}
			
	
	}//end onAppLovinEventReceived

	
	


	
}//end applovinlistener
