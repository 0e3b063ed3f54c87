using UnityEngine;

/// <summary>
/// Where the player finished the first two levels (GameOverManager stores it).
/// </summary>
public static class LoinGenration {
	public static Vector3 CrocodilePosition;
	public static Vector3 CrocodileRotation;
}
