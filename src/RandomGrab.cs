using UnityEngine;

/// <summary>
/// Attached to the grab state, but both callbacks are empty, so it has no effect on the animator.
/// </summary>
public class RandomGrab : StateMachineBehaviour {

    //Used this function while entering animation state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}

    //Used this function while exiting animation state
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}
}
