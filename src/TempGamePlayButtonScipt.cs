//!class: Temppoary button script to play and test the behavior of characters
using UnityEngine;

/// <summary>
/// Attack buttons: each sets an attack bool and turns on KillIt for one second so the detector can
/// land a hit.
/// </summary>
public class TempGamePlayButtonScipt : MonoBehaviour
{

    public Animator anim;
    public NPCDetectorCougarEdition NPCDetectByCougar;

    void Awake()
    {
        anim = GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>();
        // Uses the first NPCDetectorCougarEdition found, so only one should be in the scene.
        NPCDetectByCougar = FindObjectOfType<NPCDetectorCougarEdition>();
    }

	void Update () {
	
	}


    //Used below method for button drag function
    public void JumpAttack()
    {
        anim.SetBool("JumpAttack", true);
        NPCDetectByCougar.KillIt = true;
        // Pressed again within the second, the window restarts from the new press.
        CancelInvoke("DisableKillIt");
        Invoke("DisableKillIt", 1f);
    }
    
    public void NormalAttack()
    {
        anim.SetBool("NormalAttack", true);
        NPCDetectByCougar.KillIt = true;
        CancelInvoke("DisableKillIt");
        Invoke("DisableKillIt", 1f);
    }


    void DisableKillIt()
    {
        NPCDetectByCougar.KillIt = false;
    }

}
