using UnityEngine;

/// <summary>
/// The sleep function of a collected bed: only switched on by DecorationController.
/// </summary>
public class BedController : MonoBehaviour {
}
