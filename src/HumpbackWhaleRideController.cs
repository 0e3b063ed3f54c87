using UnityEngine;

/// <summary>
/// On the whale (tagged "Whale"): StartRide seats the player on it.
/// </summary>
public class HumpbackWhaleRideController : MonoBehaviour {

	/// <summary>
	/// Where the player sits; the whale itself when not set.
	/// </summary>
	public Transform seat;

	public void StartRide()
	{
		GameObject player = GameObject.FindWithTag("Player");
		if (!player)
			return;
		player.transform.parent = seat ? seat : transform;
		player.transform.localPosition = Vector3.zero;
		player.transform.localRotation = Quaternion.identity;
	}
}
