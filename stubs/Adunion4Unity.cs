// Stand-in for the ad SDK (Adunion4Unity): prints each call and shows nothing.
using UnityEngine;

public class Adunion4Unity
{
	public static readonly Adunion4Unity Instance = new Adunion4Unity();
	public void showInterstitialAd (string place) { Debug.Log("ad: showInterstitialAd " + place); }
	public void showBannerAd (int position) { Debug.Log("ad: showBannerAd " + position); }
	public void linkTo (string place) { Debug.Log("ad: linkTo " + place); }
	public void destroy () { Debug.Log("ad: destroy"); }
}
