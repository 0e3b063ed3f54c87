using UnityEngine;

/// <summary>
/// Where the player finished levels 0 and 1 (GameOverManager stores it).
/// </summary>
public static class LoinGenration {
	public static Vector3 CrocodilePosition;
	public static Vector3 CrocodileRotation;
}
