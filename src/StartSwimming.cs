using UnityEngine;

/// <summary>
/// Switched on when the jet ski rider falls into the water (Jet_Ski_Move).
/// </summary>
public class StartSwimming : MonoBehaviour {
}
