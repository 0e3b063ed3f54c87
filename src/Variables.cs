using UnityEngine;

/// <summary>
/// Values shared for the session and not saved. Reset puts the per-level ones back.
/// </summary>
public static class Variables
{
	// Per level
	public static bool isPlayerHealthBarShowing, isEnemyHealthBarShowing, isPaused, questSuccessful;
	public static bool isWhaleArea, isSitArea, isSleepArea;
	public static float cameraDistance, cameraHeight;
	public static int currentMissionCount, areaID, currentChallengeArea, selectedChallengeID;

	// Session
	public static bool RestorePurchases, isBtnRestoreSource, neverRateUs;
	public static bool isHatOn = true, isGlassesOn = true, isShoesOn = true;
	public static int rateCount;
	/// <summary>
	/// The item counts of OutfitManager's name arrays.
	/// </summary>
	public static int totalHats = 5, totalGlasses = 5, totalShoes = 5;

	public static void Reset ()
	{
		isPlayerHealthBarShowing = isEnemyHealthBarShowing = isPaused = questSuccessful = false;
		isWhaleArea = isSitArea = isSleepArea = false;
		cameraDistance = cameraHeight = 0f;
		currentMissionCount = areaID = currentChallengeArea = selectedChallengeID = 0;
	}
}
