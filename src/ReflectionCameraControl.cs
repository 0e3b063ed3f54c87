/*
 * Flips backface culling while this camera renders, restoring it after rendering and on destroy.
 */
using UnityEngine;

public class ReflectionCameraControl : MonoBehaviour
{
	void OnPreRender ()
	{
		GL.SetRevertBackfacing (true);
	}
	void OnPostRender ()
	{
		GetComponent<Camera>().targetTexture = MirrorReflection.m_ReflectionTexture;
		GL.SetRevertBackfacing (false);

	}

	void OnDestroy()
	{
		GL.SetRevertBackfacing (false);		
	}
}
