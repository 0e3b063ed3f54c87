using UnityEngine;

public class PlayerEat : StateMachineBehaviour {

    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
        // Eat is reset as soon as this state is entered, so it acts as a one-shot request.
        animator.SetBool("Eat", false);
    }   
}
