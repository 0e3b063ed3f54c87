/*
 * Switches this object's renderer and the nearest Animator up its hierarchy on when it becomes
 * visible to a camera and off when it becomes invisible.
 */
using UnityEngine;

public class RendrerPerformanceOptimization : MonoBehaviour {
    MeshRenderer meshRendrer;
    SkinnedMeshRenderer skinMeshRendrer;
    Animator anim;

    void Awake()
    {
        // If both renderer kinds are present only the MeshRenderer is toggled; with neither, only
        // the Animator is.
        if (GetComponent<MeshRenderer>())
        {
            meshRendrer = GetComponent<MeshRenderer>();
        }        
        else if(GetComponent<SkinnedMeshRenderer>())
        {
            skinMeshRendrer = GetComponent<SkinnedMeshRenderer>();
        }

        if(GetComponentInParent<Animator>())
        {
            anim = GetComponentInParent<Animator>();
        }    
    }

    void OnBecameVisible()
    {
        if (meshRendrer)
        {
            meshRendrer.enabled = true;
        }
        else if (skinMeshRendrer)
        {
            skinMeshRendrer.enabled = true;
        }

        if(anim)
        {
            anim.enabled = true;
        }        
    }
    void OnBecameInvisible()
    {
        if(meshRendrer)
        {
            meshRendrer.enabled = false;
        }
        else if(skinMeshRendrer)
        {
            skinMeshRendrer.enabled = false;
        }

        if(anim)
        {
            anim.enabled = false;
        }        
    }
}
