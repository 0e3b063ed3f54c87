using UnityEngine;

/// <summary>
/// On the whale (tagged "Whale"): StartRide seats the player on it.
/// </summary>
public class HumpbackWhaleRideController : MonoBehaviour {

	public void StartRide()
	{
		GameObject player = GameObject.FindWithTag("Player");
		if (!player)
			return;
		player.transform.parent = transform;
		player.transform.localPosition = Vector3.zero;
		player.transform.localRotation = Quaternion.identity;
	}
}
