/*
 * Sets a 60 fps target, starts AppLovin and AdMob banner ads at startup, then loads the main menu
 * scene one second later.
 */
using UnityEngine;
using GoogleMobileAds.Api;


public class AutoLoadLevel : MonoBehaviour {



	// Use this for initialization
	void Start () {

		// Invoke finds the method by its name string, so renaming loadALevel breaks this call
		// silently.
		Invoke ("loadALevel", 1.0f);
		Application.targetFrameRate = 60;
		AppLovin.InitializeSdk ();
		AppLovin.PreloadInterstitial ();
		AppLovin.LoadRewardedInterstitial ();

				string adUnitId = "YOUR_ADMOB_BANNER_UNIT_ID";
				BannerView bannerView = new BannerView (adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
				AdRequest request = new AdRequest.Builder ().AddTestDevice ("YOUR_TEST_DEVICE_ID").Build ();
				bannerView.LoadAd (request);
				bannerView.Show ();
	}

	void loadALevel() {
		Application.LoadLevel("mainMenu");
	}

}
