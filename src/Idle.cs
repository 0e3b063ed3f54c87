/*
 * Clears six attack, hit, grab and eat flags on entering the idle state, so each is consumed once;
 * NPCDetectorCougarEdition sets IsLongAttack and Grab.
 */
using UnityEngine;

public class Idle : StateMachineBehaviour {

    //Used this function while entering animation state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.SetBool ("Attack", false);
		animator.SetBool ("IsShortAttack", false);
		animator.SetBool ("IsLongAttack", false);
        animator.SetBool ("IsHit", false);
        animator.SetBool ("Grab", false);	
		animator.SetBool ("Eat", false);
    }
}
