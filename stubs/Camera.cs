// Stands in for UnityEngine.Camera and Screen: an 800x600 screen and a perspective camera with a vertical
// field of view of 60 degrees at the camera's transform (nothing is drawn). Camera.main is the first
// enabled camera on an active object tagged "MainCamera".
namespace UnityEngine
{
	public static class Screen
	{
		public static int width => 800;
		public static int height => 600;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public RenderTexture targetTexture;
		public float aspect => (float)Screen.width / Screen.height;

		public static Camera main
		{
			get
			{
				foreach (Object o in Engine.Live(typeof(Camera)))
					if (((Camera)o).enabled && ((Camera)o).CompareTag("MainCamera")) return (Camera)o;
				return null;
			}
		}

		float Tan => Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 d = new Vector3((position.x / Screen.width * 2f - 1f) * Tan * aspect, (position.y / Screen.height * 2f - 1f) * Tan, 1f);
			return new Ray(transform.position, transform.rotation * d);
		}

		// z is the depth in front of the camera (negative: behind it, not visible).
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 l = transform.InverseTransformPoint(position);
			float z = Mathf.Abs(l.z) < 1e-6f ? 1e-6f : l.z;
			return new Vector3((l.x / (z * Tan * aspect) + 1f) * 0.5f * Screen.width, (l.y / (z * Tan) + 1f) * 0.5f * Screen.height, l.z);
		}
	}
}
