using UnityEngine;

/// <summary>
/// On the "Manager" object: ResetCamera puts the camera back to view 0 through SmoothFollow.
/// </summary>
public class CameraPositionController : MonoBehaviour {

	/// <summary>
	/// Optional; the scene's SmoothFollow when not set.
	/// </summary>
	public SmoothFollow smoothFollow;

	public void ResetCamera()
	{
		if (!smoothFollow)
			smoothFollow = FindObjectOfType<SmoothFollow>();
		UserPrefs.currentCameraControl = 0;
		if (smoothFollow)
			smoothFollow.SetCameraAngle();
	}
}
