/*
 * Walks the camera through the current level's mission objectives before play starts. The
 * objectives are the children of "Level N" under MissionObjectives, where N is
 * UserPrefs.currentLevel plus one. ShowHudWithClick takes an objective index. An index below their
 * count hides the HUD and shows that objective. An index at or past the count restores the HUD,
 * enters GAMEPLAY and hands the camera back to the player.
 */
using System.Collections;
using UnityEngine;

public class MissionObjective : MonoBehaviour {

	int TimeDelay;
	GameObject Hud;
	GameObject Tutorial;
	GameObject Joystick;


	public int count;
	GameObject tempMissionPanel = null;
	void Start () {
        // Three seconds per objective, so a level with 4 objectives gives 12, which
        // Show_Description waits on each objective.
        TimeDelay = GameObject.Find("MissionObjectives").transform.FindChild("Level " + (UserPrefs.currentLevel + 1)).childCount * 3;
		// The HUD, tutorial and joystick are cached here because once HudShow deactivates them,
		// Find and FindGameObjectWithTag no longer return them.
		Hud = GameObject.FindGameObjectWithTag("Hud");
		Tutorial = GameObject.Find ("TutorialCanvas");
		Joystick = GameObject.FindGameObjectWithTag ("Joystick");
        count = GameObject.Find("MissionObjectives").transform.FindChild("Level " + (UserPrefs.currentLevel + 1)).childCount;

		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.INTRO);
		Invoke("ShowDiscription", 0.01f);
	}

	void ShowDiscription(){

		ShowHudWithClick (0);
	}
	void instantiateMissionObjective(int Value){
		if(tempMissionPanel==null){
			// The panel is loaded once and reused, so each later objective only replaces its text.
			tempMissionPanel = (GameObject)Object.Instantiate(Resources.Load("uGUIMenus/MissionObj"));
		}
		tempMissionPanel.transform.GetChild(1).GetComponent<UnityEngine.UI.Text> ().text = Constants.CHALLENGE_DESCRIPTION[
			UserPrefs.currentLevel][Value];

	}



	IEnumerator Show_Description ()
	{
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.INTRO);

		yield return new WaitForSeconds (0.01f);
		HudShow (false);

        for (int i = 0; i < GameObject.Find("MissionObjectives").transform.FindChild("Level " + (UserPrefs.currentLevel + 1)).childCount; i++)
        {
			FindObjectOfType<SmoothFollow> ().target = GameObject.Find ("MissionObjectives").transform.FindChild ("Level " + (UserPrefs.currentLevel + 1)).GetChild (i).transform;
			instantiateMissionObjective(i);
			yield return new WaitForSeconds (TimeDelay);
		}
		yield return new WaitForSeconds (1f);

		HudShow (true);

		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.GAMEPLAY);
		FindObjectOfType<SmoothFollow> ().target = GameObject.FindGameObjectWithTag ("Player").transform.FindChild ("EmptyBody").transform;
	}
	void HudShow(bool value) {

		Hud.SetActive(value);
		Tutorial.SetActive (value);
		Joystick.SetActive (value);
		FindObjectOfType<Radar> ().enabled=value;
	}
	public void ShowHudWithClick (int value){
		// With 3 objectives, indexes 0 to 2 show objectives and 3 ends the intro.
		if (value >= count) {
			HudShow (true);
			if (SingeltonBase<GameManager>.Instance.GetCurrentGameState()==
				GameManager.GameState.INTRO)
				SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.GAMEPLAY);
			FindObjectOfType<SmoothFollow> ().target = GameObject.FindGameObjectWithTag ("Player").transform.FindChild ("EmptyBody").transform;

			// Each EnableOnEnter object is told to hide its objects once the intro ends.
			EnableOnEnter[] EnableOnEnterObjects = FindObjectsOfType<EnableOnEnter> ();
			foreach (EnableOnEnter EnableOnEnterTemp in EnableOnEnterObjects) {
				EnableOnEnterTemp.HideObjects ();
			}
			Destroy (FindObjectOfType<MissionObjectiveController> ().gameObject);
		}
		 else {
			HudShow (false);
            FindObjectOfType<SmoothFollow>().target = GameObject.Find("MissionObjectives").transform.FindChild("Level " + (UserPrefs.currentLevel + 1)).GetChild(value).transform;
			instantiateMissionObjective (value);
		}
	}
}
