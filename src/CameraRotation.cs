/// <summary>
/// The camera's rotation values that SmoothFollow reads (y: the wanted height) and sets (x: the yaw
/// of a view, plus rotationFactor).
/// </summary>
public static class CameraRotation {
	public static float x;
	public static float y;
	public static float rotationFactor;
}
