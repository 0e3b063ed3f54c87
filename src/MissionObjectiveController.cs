/*
 * Drives the mission objective panel. Start unmutes music when UserPrefs.isSound is set and caches
 * the CanvasGroup. Each Next call raises count from 0 and passes it to
 * MissionObjective.ShowHudWithClick, so the first click asks for objective 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class MissionObjectiveController : MonoBehaviour {

	public Text mission_objective_text;
	public Text mission_objective_string;
	bool startFade;
	CanvasGroup canvasGroup;
	int count;

	// Use this for initialization
	void Start () {
		if (UserPrefs.isSound)
		{
			SingeltonBase<SoundManager>.Instance.UnMuteMusic();
		}
		canvasGroup = GetComponent <CanvasGroup>();

	}

	// Update is called once per frame
	void Update () {
		
	}

	void setStartFade() {
		startFade = true;
	}

	public void Next(){
		count++;
		FindObjectOfType<MissionObjective> ().ShowHudWithClick (count);
	}

	IEnumerator FadeTo(float aValue, float aTime){
		float t = 0.0f;

		while (t < 1.0f)
		{
			float alpha = canvasGroup.alpha;
			alpha = Mathf.Lerp(alpha, aValue, t);
			canvasGroup.alpha = alpha;
			yield return null;
			t += Time.deltaTime / aTime;

		}

		
	}




}
