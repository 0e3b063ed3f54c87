/*
 * Loads the fire ball and thunder ball prefabs from Resources once, at construction, and hands out
 * those same references.
 */
using UnityEngine;

public class PlayerPower
{
	private GameObject fireSpell;
	private GameObject thunderSpell;

	public PlayerPower() 
	{
		this.fireSpell = (GameObject)Resources.Load ("Effects/FireBall");
		this.thunderSpell = (GameObject)Resources.Load ("Effects/ThunderBall");
	}
	public GameObject getFireBallSpell()
	{
		return this.fireSpell;
	}

	public GameObject getThunderSpell()
	{
		return this.thunderSpell;
	}
}
