using UnityEngine;

/// <summary>
/// An NPC entering walk clears Run so the two movement states do not fight.
/// </summary>
public class WalkForNPC : StateMachineBehaviour
{
    //Used this function while entering animation state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("Run", false);


    }
}
