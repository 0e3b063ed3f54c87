using UnityEngine;

/// <summary>
/// Attached to an animator state but both callbacks are empty, so entering or leaving the state
/// changes no parameters.
/// </summary>
public class BiteLow : StateMachineBehaviour
{

    //Used this function while entering animation state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }

    //Used this function while exiting animation state
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }
}
