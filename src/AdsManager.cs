using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows interstitial ads through Unity Ads.
/// </summary>
public class AdsManager : SingeltonBase<AdsManager>
{
	public void ShowMopubAdOnLevelEnd ()
	{
		ShowInterstitial ();
	}

	public void DisplayAd ()
	{
		ShowInterstitial ();
	}

	void ShowInterstitial ()
	{
		Advertisement.Show ();
	}
}
