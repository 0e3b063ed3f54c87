using UnityEngine;

/// <summary>
/// The radar on the camera: only switched on and off by the HUD scripts.
/// </summary>
public class Radar : MonoBehaviour {
}
