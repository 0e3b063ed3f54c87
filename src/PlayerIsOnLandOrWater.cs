using UnityEngine;

/// <summary>
/// Tells whether the player is in a trigger tagged "Water"; isRun keeps what the run button last chose.
/// </summary>
public class PlayerIsOnLandOrWater : MonoBehaviour {

	[HideInInspector]
	public bool OnWater;
	[HideInInspector]
	public bool isRun;

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Water"))
			OnWater = true;
	}

	void OnTriggerExit(Collider other)
	{
		if (other.CompareTag("Water"))
			OnWater = false;
	}
}
