using UnityEngine;

/// <summary>
/// On the quest panel: shows its callout once the controls tutorial is closed (CancelTutorial).
/// </summary>
public class QuestPanelCalloutController : MonoBehaviour {

	/// <summary>
	/// The callout object; this object when not set.
	/// </summary>
	public GameObject callout;

	public void showCallout()
	{
		(callout ? callout : gameObject).SetActive(true);
	}
}
