using UnityEngine;

/// <summary>
/// After ParentNull is set, waits 2.5 seconds, then destroys the object only if a mission count is
/// above zero.
/// </summary>
public class DeAttachParent : MonoBehaviour
{
	[HideInInspector]
	public bool ParentNull;
	float timer;
	// Use this for initialization
	void Awake ()
	{
		ParentNull = false;
		timer = 2.5f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (ParentNull == true)
		{
			timer -= Time.deltaTime;
			if (timer < 0)
			{
				// Resetting the flag stops the countdown; the timer is not refilled, so setting it
				// again removes the object on the next check.
				ParentNull = false;
				if(Variables.currentMissionCount>0)
				Object.Destroy (gameObject);
			}
		}
	}
}
