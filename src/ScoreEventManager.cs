using UnityEngine;

/// <summary>
/// On the "Manager" object: hides the score event (bg_Event) two seconds after ScoreManager shows
/// it. A new score restarts the two seconds.
/// </summary>
public class ScoreEventManager : MonoBehaviour {

	public void HideScore()
	{
		CancelInvoke("Hide");
		Invoke("Hide", 2f);
	}

	void Hide()
	{
		GameObject.FindWithTag(Tags.bg_Event).GetComponent<CanvasGroup>().alpha = 0f;
	}
}
