using UnityEngine;

/// <summary>
/// On the quest panel: shows it as the callout once the controls tutorial is closed (CancelTutorial).
/// </summary>
public class QuestPanelCalloutController : MonoBehaviour {

	public void showCallout()
	{
		gameObject.SetActive(true);
	}
}
