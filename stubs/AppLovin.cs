// Stand-in for the AppLovin SDK's Unity calls that the game makes, not AppLovin's code: no network
// and no ads, each call prints one line. A rewarded video plays at once when shown and sends the
// SDK's event strings to the GameObject named by SetUnityAdListener.
using UnityEngine;

public static class AppLovin
{
	static bool interstitial;
	static bool rewarded;
	static string listener;

	public static void InitializeSdk () => Debug.Log ("AppLovin: SDK started");

	public static void SetUnityAdListener (string gameObjectName)
	{
		listener = gameObjectName;
		Debug.Log ("AppLovin: events go to " + gameObjectName);
	}

	public static void PreloadInterstitial ()
	{
		interstitial = true;
		Debug.Log ("AppLovin: interstitial loaded");
	}

	public static bool HasPreloadedInterstitial ()
	{
		Debug.Log ("AppLovin: interstitial " + (interstitial ? "ready" : "not ready"));
		return interstitial;
	}

	public static void ShowInterstitial ()
	{
		interstitial = false;
		Debug.Log ("AppLovin: interstitial shown");
	}

	public static void LoadRewardedInterstitial ()
	{
		rewarded = true;
		Debug.Log ("AppLovin: rewarded video loaded");
	}

	public static bool IsIncentInterstitialReady ()
	{
		Debug.Log ("AppLovin: rewarded video " + (rewarded ? "ready" : "not ready"));
		return rewarded;
	}

	public static void ShowRewardedInterstitial ()
	{
		rewarded = false;
		Debug.Log ("AppLovin: rewarded video shown");
		Send ("REWARDAPPROVEDINFO");
		Send ("HIDDENREWARDED");
	}

	static void Send (string ev)
	{
		GameObject target = GameObject.Find (listener);
		if (target)
			target.SendMessage ("onAppLovinEventReceived", ev);
	}
}
