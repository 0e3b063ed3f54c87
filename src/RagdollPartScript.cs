using UnityEngine;

public class RagdollPartScript : MonoBehaviour {

    /// <summary>
    /// Holds a StairDismount reference that is assigned outside this script.
    /// </summary>
    public StairDismount mainScript;

	// Use this for initialization
	void Start () {
	}

    void OnCollisionEnter(Collision collision) {

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
