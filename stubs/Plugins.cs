// Stands in for the asset-store scripts EasyMobileJoystick (the on-screen stick; SetInput is
// stand-in only, the host's `stick` command) and MirrorReflection (only its static render texture).
using UnityEngine;

public class EasyMobileJoystick : MonoBehaviour
{
	Vector2 input;
	public bool pause;
	public Vector2 position => pause ? Vector2.zero : input;
	public void SetInput(Vector2 value) { input = value; }
}

public class MirrorReflection : MonoBehaviour
{
	public static RenderTexture m_ReflectionTexture;
}
