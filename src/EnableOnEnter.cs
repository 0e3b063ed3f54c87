/*
 * Shows this object's children while a collider tagged "Player" is inside its trigger and hides
 * them again when that collider leaves. Both trigger handlers walk only the direct children of
 * this transform.
 */
using UnityEngine;

public class EnableOnEnter : MonoBehaviour {

    public EnableOnEnter()
    {

    }

    public void HideObjects()
    {
        foreach(Transform child in transform)
        {
            child.gameObject.SetActive(false);
        }
        // The object found by the "Player" tag carries that tag, so the enter handler's check
        // passes and the children just hidden are switched back on.
        OnTriggerEnter(GameObject.FindGameObjectWithTag("Player").GetComponent<BoxCollider>());
    }



    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            foreach (Transform child in transform)
            {
                child.gameObject.SetActive(true);
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            foreach (Transform child in transform)
            {
                child.gameObject.SetActive(false);
            }
        }
    }
}
