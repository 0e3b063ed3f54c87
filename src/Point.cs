using UnityEngine;

/// <summary>
/// A vertex of a triangle; Edge joins two of them.
/// </summary>
public class Point {
	public Vector3 position;

	public Point(Vector3 position) {
		this.position = position;
	}
}
