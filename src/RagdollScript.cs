using UnityEngine;

public class RagdollScript : MonoBehaviour {

    /// <summary>
    /// Covers the Rigidbodies on this object and its active children.
    /// </summary>
    private void SetKinematic(bool newValue) {
        //set the kinematic boolean to true if I want to use the animation instead
        Rigidbody[] bodies = GetComponentsInChildren<Rigidbody>();
        foreach (Rigidbody rb in bodies) {
            rb.isKinematic = newValue;
        }
    }
	
	// Use this for initialization
	void Start () {
        // Starts kinematic so the Animator drives the bones rather than physics.
        SetKinematic(true);
	}
	
	// Update is called once per frame
	void Update () {
        //set the kinematic boolean to false if I want to use the physics instead by pressing the space key
        if (Input.GetKeyDown(KeyCode.Space)) {
            SetKinematic(false);
            // The Animator is disabled too, or it would keep overwriting the bone transforms that
            // physics now moves.
            GetComponent<Animator>().enabled = false;
        }
	}
}
