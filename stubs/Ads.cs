// Stand-ins for the ad services the game calls (HeyZap and Chartboost): each logs what it was asked.
using UnityEngine;

public class HZInterstitialAd
{
	public static void show(string tag) { Debug.Log("HeyZap interstitial show(" + tag + ")"); }
}

public class ChartBoostAndroid
{
	public static void init(string appId, string appSignature) { Debug.Log("Chartboost init(" + appId + ", " + appSignature + ")"); }
	public static void onStart() { Debug.Log("Chartboost onStart()"); }
	public static void showInterstitial(string location) { Debug.Log("Chartboost showInterstitial(" + location + ")"); }
}
