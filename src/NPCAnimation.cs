using UnityEngine;

/// <summary>
/// Turns an NPC's Animator on and off (an idle NPC does not animate).
/// </summary>
public class NPCAnimation {

	private Animator npcAnim;

	public NPCAnimation(Animator animator)
	{
		npcAnim = animator;
	}

	public void turnOnAnimator()
	{
		if (npcAnim)
			npcAnim.enabled = true;
	}

	public void turnOffAnimator()
	{
		if (npcAnim)
			npcAnim.enabled = false;
	}
}
