/*
 * Switches shadows on or off once in Awake for the assigned renderers and lights, based on
 * StaticVariables.supportShadows and SystemMemorySize. Casters, receivers and lights are each set
 * in their own loop, and a null array counts as empty.
 */
using UnityEngine;

public class ShadowsPerDevice : MonoBehaviour {

	public MeshRenderer[] ObjectsCastingShadows;
	public MeshRenderer[] ObjectsReciveingShadows;
	public Light[] Lights;
	
	int CastShadowsLength;
	int ReciveShadowsLength;
	int LightsLength;
	
	void Awake() {
		CastShadowsLength = ObjectsCastingShadows != null ? ObjectsCastingShadows.Length : 0;
		ReciveShadowsLength = ObjectsReciveingShadows != null ? ObjectsReciveingShadows.Length : 0;
		LightsLength = Lights != null ? Lights.Length : 0;
		// Shadows are off if unsupported or if memory is below 1000; for example, 900 disables
		// them even when supported.
		if (StaticVariables.supportShadows == false || StaticVariables.SystemMemorySize < 1000) {
			DisableShadows();
		} else if (StaticVariables.supportShadows == true || StaticVariables.SystemMemorySize >= 1000) {
			EnableShadows();
		}
	}
	
	// Update is called once per frame
	void Update() {
	}
	
	void DisableShadows() {
		for(int i = 0; i < CastShadowsLength; i++) {
			ObjectsCastingShadows[i].shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
		}
		for(int i = 0; i < ReciveShadowsLength; i++) {
			ObjectsReciveingShadows[i].receiveShadows = false;
		}
		for(int i = 0; i < LightsLength; i++) {
			Lights[i].shadows = LightShadows.None;
		}
	}
	
	void EnableShadows() {
		for(int i = 0; i < CastShadowsLength; i++) {
			ObjectsCastingShadows[i].shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
		}
		for(int i = 0; i < ReciveShadowsLength; i++) {
			ObjectsReciveingShadows[i].receiveShadows = true;
		}
		for(int i = 0; i < LightsLength; i++) {
			// Lights get hard shadows, never soft ones.
			Lights[i].shadows = LightShadows.Hard;
		}
	}
}
