/*
 * Merges this object's child meshes into static batches one second after the component is enabled.
 */
using UnityEngine;

public class StaticBatch : MonoBehaviour {
	void OnEnable () {
		Invoke("batch",1.0f);
	}
	void batch () {
        StaticBatchingUtility.Combine(this.gameObject);
    }

	void Update () {
	
	}
}
