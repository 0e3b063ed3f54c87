using UnityEngine;

/// <summary>
/// Clears the NormalAttack flag when its state ends so the attack plays once per press.
/// </summary>
public class NormalAttack : StateMachineBehaviour {

    //Used this function while entering animation state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }

    //Used this function while exiting animation state
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		animator.SetBool ("NormalAttack", false);	
    }
}
