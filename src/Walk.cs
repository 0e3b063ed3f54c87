/*
 * Clears Run, GetHit and both bite flags on entering the walk state, so none of them carries over.
 */
using UnityEngine;

public class Walk : StateMachineBehaviour {
    //Used this function while entering animation state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
        animator.SetBool ("Run", false);
		animator.SetBool ("GetHit", false);	
		animator.SetBool ("BiteLow", false);
		animator.SetBool ("BiteHigh", false);
    }
}
