// Stand-in for the ConsoliAds ad service: each call writes one log line naming the ad and the index.
// No ad network is reached and no ad is shown.
using UnityEngine;

public class ConsoliAds
{
	public static ConsoliAds Instance = new ConsoliAds ();

	public void ShowInterstitial (int sceneIndex)
	{
		Debug.Log ("ConsoliAds interstitial " + sceneIndex);
	}

	public void ShowBanner (int sceneIndex)
	{
		Debug.Log ("ConsoliAds banner " + sceneIndex);
	}
}
