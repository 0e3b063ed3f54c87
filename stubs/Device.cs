// Stands in for UnityEngine's device and render-setting statics: SystemInfo, QualitySettings, Handheld,
// GL and StaticBatchingUtility. No GPU here: no graphics memory, no shadows.
using System;

namespace UnityEngine
{
	public static class SystemInfo
	{
		// This machine's memory in MB, as the runtime sees it (a container's limit included).
		public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
		public static int graphicsMemorySize => 0;
		public static bool supportsShadows => false;
	}

	public static class QualitySettings
	{
		public static void SetQualityLevel(int index, bool applyExpensiveChanges = true) { }
	}

	public static class Handheld { public static void Vibrate() { } }
	public static class GL { public static void SetRevertBackfacing(bool revertBackFaces) { } }
	public static class StaticBatchingUtility { public static void Combine(GameObject staticBatchRoot) { } }
}
