/*
 * Clears Death on entering the state, so it triggers once.
 */
using UnityEngine;

public class Death : StateMachineBehaviour
{
	override public void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.SetBool ("Death", false);
		
	}
}
