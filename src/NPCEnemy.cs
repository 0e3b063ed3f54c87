using UnityEngine;

/// <summary>
/// Base of the NPC enemies (SharkController): its body, animation and health. Nothing reads the
/// attack values, so setAttackAttributes keeps none.
/// </summary>
public class NPCEnemy : MonoBehaviour {

	[HideInInspector]
	public bool isActive;
	[HideInInspector]
	public Transform NPCTransform;
	[HideInInspector]
	public NPCAnimation NPCAnim;
	[HideInInspector]
	public PlayerHealth npcHealth;

	protected GameObject player;
	protected int moveSpeed;
	protected int turnSpeed;

	public void initializeComponents()
	{
		NPCTransform = transform;
		NPCAnim = new NPCAnimation(GetComponent<Animator>());
	}

	public void setParameters(int moveSpeed, int turnSpeed)
	{
		this.moveSpeed = moveSpeed;
		this.turnSpeed = turnSpeed;
	}

	public void setAttackAttributes(int attackDamage, int attackRange)
	{
	}

	/// <summary>
	/// Gives the NPC its health.
	/// </summary>
	public void setComponents(int totalHealth)
	{
		npcHealth = new PlayerHealth(totalHealth);
	}

	public GameObject getPlayer()
	{
		player = GameObject.FindWithTag("Player");
		return player;
	}

	public virtual void getHit(int damage)
	{
		npcHealth.reduceHealth(damage);
	}
}
