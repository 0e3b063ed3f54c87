using UnityEngine;

/// <summary>
/// Marks the model root that ShoutingMan turns towards its target.
/// </summary>
public class PerformanceOptimization : MonoBehaviour {
}
