// Stands in for UnityEngine.Input and KeyCode. Nothing is read from a device: the host feeds it through
// the stand-in-only Input.SetKey and Input.SetMouseDown; the one-frame flags end with the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Space = 32 }

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
		static bool mouseDown;

		public static Vector3 mousePosition { get; private set; }
		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

		// Stand-in only: GetKey while down; GetKeyDown during the first frame after it went down.
		public static void SetKey(KeyCode key, bool down)
		{
			if (!down) held.Remove(key);
			else if (held.Add(key)) pressed.Add(key);
		}

		// Stand-in only: the mouse goes down at a screen point; GetMouseButtonDown(0) during the next frame.
		public static void SetMouseDown(Vector3 screenPosition) { mousePosition = screenPosition; mouseDown = true; }

		internal static void EndFrame() { pressed.Clear(); mouseDown = false; }
		internal static void Clear() { held.Clear(); EndFrame(); mousePosition = Vector3.zero; }
	}
}
