using UnityEngine;

/// <summary>
/// Tells whether the player is in a trigger tagged "Water". Entering it switches to swimming;
/// leaving it goes back to running or walking, as the run button (isRun) last chose.
/// </summary>
public class PlayerIsOnLandOrWater : MonoBehaviour {

	[HideInInspector]
	public bool OnWater;
	[HideInInspector]
	public bool isRun;

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Water"))
		{
			OnWater = true;
			PlayerController controller = GetComponent<PlayerController>();
			if (controller)
				controller.swim();
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.CompareTag("Water"))
		{
			OnWater = false;
			PlayerController controller = GetComponent<PlayerController>();
			if (!controller)
				return;
			if (isRun)
				controller.run();
			else
				controller.walk();
		}
	}
}
