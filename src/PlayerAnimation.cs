/*
 * Thin wrapper over a Unity Animator that drives the player's state machine only by setting bool
 * parameters, and reads parameters back by name.
 */
using UnityEngine;

public class PlayerAnimation {

	private Animator playerAnim;

	public PlayerAnimation(Animator animator)
	{
		playerAnim = animator;
	}

	//checks for any given animation
	public bool CurrentAnimationEquals(string animationState)
	{
		return playerAnim.GetBool(animationState);
	}

	public float CurrentAnimationBlendEquals(string animationState)
	{
		return playerAnim.GetFloat(animationState);
	}

	public void JumpAnimation()
	{
		playerAnim.SetBool("Jump", true);
	}
	public void RunAnimation()
	{
		// Run and Walk act as base states. Each clears every action flag and the other movement
		// flag, so calling either one ends a bite, a hit or a swim.
		playerAnim.SetBool ("Walk", false);
		playerAnim.SetBool ("Run", true);
		playerAnim.SetBool ("GetHit", false);
		playerAnim.SetBool ("BiteHigh", false);
		playerAnim.SetBool("BiteLow",false);
		playerAnim.SetBool ("death", false);
		playerAnim.SetBool ("Swim", false);
	}

	public void WalkAnimation()
	{
		playerAnim.SetBool ("Walk", true);
		playerAnim.SetBool ("Run", false);
		playerAnim.SetBool ("GetHit", false);
		playerAnim.SetBool ("BiteHigh", false);
		playerAnim.SetBool("BiteLow",false);
		playerAnim.SetBool ("death", false);
		playerAnim.SetBool ("Swim", false);
	}

	public void SwimAnimation()
	{
		playerAnim.SetBool ("death", false);
		playerAnim.SetBool ("Swim", true);
	}

	public void BiteHighAnimation()
	{
		playerAnim.SetBool ("BiteHigh", true);
	}
	public void BiteLowAnimation()
	{
		playerAnim.SetBool ("BiteLow", true);
	}

	public void GetHitAnimation()
	{
		playerAnim.SetBool ("GetHit", true);
	}

	public void DeathAnimation()
	{
		playerAnim.SetBool ("Death", true);
	}
}	
