using UnityEngine;

/// <summary>
/// On the "Manager" object: ResetCamera puts the camera back to view 0 through SmoothFollow.
/// </summary>
public class CameraPositionController : MonoBehaviour {

	public void ResetCamera()
	{
		UserPrefs.currentCameraControl = 0;
		FindObjectOfType<SmoothFollow>().SetCameraAngle();
	}
}
