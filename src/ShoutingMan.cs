/*
 * Once the Player enters this trigger, sets ShoutNow on the parent Animator and, every frame
 * after, turns the PerformanceOptimization parent to face the player; haveSeen is never cleared.
 */
using UnityEngine;

public class ShoutingMan : MonoBehaviour {

    bool haveSeen;
    GameObject Target;
	// Use this for initialization
	void Start () {
        haveSeen = false;
	}

	// Update is called once per frame
	void Update () {
        if (haveSeen)
        {
            if (GetComponentInParent<PerformanceOptimization>())
            {
                GetComponentInParent<PerformanceOptimization>().gameObject.transform.LookAt(Target.transform, Vector3.up);
            }
        }
	}

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.CompareTag("Player"))
        {
            GetComponentInParent<Animator>().SetBool("ShoutNow",true);
            haveSeen = true;
            Target = col.gameObject;
        }
    }
}
