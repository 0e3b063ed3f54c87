using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Rewarded videos: a video watched to the end gives REWARDED_VIDEO_COINS_AMOUNT coins.
/// </summary>
public static class UnityAdsHelper
{
	public static void ShowAd (string zoneId)
	{
		if (!Advertisement.IsReady (zoneId))
			return;
		ShowOptions options = new ShowOptions ();
		options.resultCallback = HandleShowResult;
		Advertisement.Show (zoneId, options);
	}

	static void HandleShowResult (ShowResult result)
	{
		if (result != ShowResult.Finished)
			return;
		SingeltonBase<GameManager>.Instance.AddCoins (Constants.REWARDED_VIDEO_COINS_AMOUNT);
		// The selection menu shows the new total at once.
		GameObject menu = GameObject.FindWithTag ("PlayerSelectionMenu");
		if (menu != null)
			menu.GetComponent<PlayerBuyController> ().setTotalCoins ();
	}
}
