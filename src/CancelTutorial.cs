/*
 * Closes the tutorial on click: logs it, resumes via the Tutorial-tagged object, and shows the
 * callout on the panel given by setQuestPanel, which must run first.
 */
using UnityEngine;

public class CancelTutorial : MonoBehaviour {

	private GameObject questPanel;

	void OnClick () {
		SingeltonBase<GAManager>.Instance.LogDesignEvent ("Tutorial:Controls:Okay");
		GameObject obj = GameObject.FindWithTag ("Tutorial");
		obj.GetComponent<PauseResume> ().resumeGame ();
		questPanel.GetComponent<QuestPanelCalloutController> ().showCallout ();
		//Destroy's the parent Tutorial
		Object.Destroy (obj);
	}

	public void setQuestPanel(GameObject panel){
		questPanel = panel;
	}
}
