using UnityEngine;

/// <summary>
/// The ragdoll's main script, referenced by RagdollPartScript.
/// </summary>
public class StairDismount : MonoBehaviour {
}
