using UnityEngine;

/// <summary>
/// Only the exit callback does work; entering the jump attack state leaves the parameters as they
/// are.
/// </summary>
public class JumpAttack : StateMachineBehaviour {

    //Used this function while entering animation state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}

    //Used this function while exiting animation state
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		// Cleared on exit so the jump attack plays once per trigger. MovementFactor goes back to
		// 1, which a normal attack sets to 0.
		animator.SetBool ("JumpAttack", false);
        animator.SetInteger("MovementFactor", 1);
    }
}
