// Stand-in for the AdMob plugin's GoogleMobileAds.Api classes that the game calls, not Google's
// code: no network and no ads, each ad call prints one line.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize ();
	}

	public class AdRequest
	{
		public class Builder
		{
			public Builder AddTestDevice (string deviceId) => this;

			public AdRequest Build () => new AdRequest ();
		}
	}

	public class BannerView
	{
		readonly AdPosition position;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			this.position = position;
		}

		public void LoadAd (AdRequest request) => Debug.Log ("AdMob: banner loaded");

		public void Show () => Debug.Log ("AdMob: banner shown at the " + position);
	}

	/// <summary>
	/// Loaded after LoadAd, used up by Show. A test sets noFill to have every request go unfilled.
	/// </summary>
	public class InterstitialAd
	{
		public static bool noFill;
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
		}

		public void LoadAd (AdRequest request)
		{
			loaded = !noFill;
			Debug.Log (loaded ? "AdMob: interstitial loaded" : "AdMob: interstitial not filled");
		}

		public bool IsLoaded ()
		{
			Debug.Log ("AdMob: interstitial " + (loaded ? "ready" : "not ready"));
			return loaded;
		}

		public void Show ()
		{
			loaded = false;
			Debug.Log ("AdMob: interstitial shown");
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}
