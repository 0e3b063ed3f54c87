using UnityEngine;

/// <summary>
/// An NPC entering run clears Walk so only one movement bool is set at a time.
/// </summary>
public class RunForNPC : StateMachineBehaviour
{
    //Used this function while entering animation state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("Walk", false);
    }
}
