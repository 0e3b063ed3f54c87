using UnityEngine;

/// <summary>
/// Picks a quality level once per session from system memory and stores the device figures in
/// StaticVariables.
/// </summary>
public class DeviceSpecificationCheck : MonoBehaviour
{
	/// <summary>
	/// Memory in megabytes. At 1000 or below, quality level 0 is used; above it, level 1.
	/// </summary>
	private int MemorySize=1000;//Using this field we are comparing system memory to decide which type of device it is
	// Use this for initialization
	void Start ()
	{
		// The flag is static, so later scene loads skip both the memory read and the quality
		// change.
		if (!StaticVariables.onlyOnce) {
			StaticVariables.SystemMemorySize = SystemInfo.systemMemorySize;
			StaticVariables.videoGraphicsMemorySize = SystemInfo.graphicsMemorySize;
			StaticVariables.supportShadows = SystemInfo.supportsShadows;
			if (StaticVariables.SystemMemorySize <= MemorySize) {
				QualitySettings.SetQualityLevel (0, true);
			} else {
				QualitySettings.SetQualityLevel (1, true);
			}
			StaticVariables.onlyOnce = true;
		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
