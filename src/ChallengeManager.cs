using UnityEngine;

/// <summary>
/// Starts the challenges of an area and shows the challenge areas.
/// </summary>
public class ChallengeManager : SingletonForScripts<ChallengeManager>
{
	/// <summary>
	/// Records the area and starts the HUD's challenge timer when Constants lists a challenge for it.
	/// </summary>
	public void startLocationChallenge (int areaID)
	{
		Variables.currentChallengeArea = areaID;
		if (areaID < 0 || areaID >= Constants.CHALLENGE_TIMER.Length || Variables.selectedChallengeID >= Constants.CHALLENGE_TIMER[areaID].Length) {
			Debug.Log ("No challenges for area " + areaID);
			return;
		}
		GameObject.FindWithTag (Tags.hud).GetComponent<EventHandler> ().setChallengeTimer ();
	}

	public void showChallenges ()
	{
		foreach (Transform area in GameObject.FindWithTag (Tags.challengeAreas).transform)
			area.gameObject.SetActive (true);
	}
}
