using UnityEngine;

/// <summary>
/// Until assigned, these static fields default to false and 0, which turns shadows off.
/// </summary>
public class StaticVariables : MonoBehaviour {

	public static int SystemMemorySize;
	public static int videoGraphicsMemorySize;
	public static bool supportShadows;
	public static bool onlyOnce;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
