/*
 * Sets nothing true: on entering the state it clears both bite flags and the Walk, Swim and GetHit
 * flags.
 */
using UnityEngine;

public class setRunTrue : StateMachineBehaviour {

    //Used this function while entering animation state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.SetBool ("BiteLow", false);
		animator.SetBool ("BiteHigh", false);
		 animator.SetBool ("Walk", false);
		animator.SetBool("Swim", false);
		animator.SetBool("GetHit",false);
    }
}
