using UnityEngine;

/// <summary>
/// Melee attacker: chases the player inside its trigger, attacks within 2 units, and goes idle on
/// exit.
/// </summary>
public class NPCAttackController : MonoBehaviour {
	private Animator anim;
	
	bool hasHitPlayer=false;
	float runSpeed=0.0075f;
	// Use this for initialization
	void Start () {
		hasHitPlayer=false;
		anim=gameObject.GetComponent<Animator>();
	}

	/// <summary>
	/// Each setter changes the flags only when its state is not already on, and keeps exactly one
	/// of the three true.
	/// </summary>
	void SetRunAnim()
	{
		if(!anim.GetBool("IsRun"))
		{
			anim.SetBool("IsRun",true);
			anim.SetBool("IsIdle",false);
			anim.SetBool("IsAttack",false);
		}
		
	}
	
	void SetIdleAnim()
	{
		if(!anim.GetBool("IsIdle"))
		{
			anim.SetBool("IsIdle",true);
			anim.SetBool("IsRun",false);
			anim.SetBool("IsAttack",false);
		}
		
	}
	void SetAttackAnim()
	{
		if(!anim.GetBool("IsAttack"))
		{
			anim.SetBool("IsAttack",true);
			anim.SetBool("IsRun",false);
			anim.SetBool("IsIdle",false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Any collider wakes the animator, undoing a pending switch-off.
	/// </summary>
	void OnTriggerEnter(Collider collide){
		anim.enabled=true;
	}
	void OnTriggerStay(Collider collide) {
		
		if (collide.gameObject.CompareTag ("Player")) {
			anim.enabled=true;
			gameObject.transform.LookAt (collide.gameObject.transform);
			// Farther than 2 units it runs at 0.015 units per physics step; closer it attacks.
			if (Vector3.Distance (gameObject.transform.position, collide.gameObject.transform.position) > 2) {
				SetRunAnim ();
				gameObject.transform.Translate (Vector3.forward * runSpeed * 2);

			} else {
				SetAttackAnim();
				// hasHitPlayer allows a single health loss per visit; it resets only on trigger exit.
				if(hasHitPlayer==false){
					hasHitPlayer=true;
					collide.gameObject.GetComponent<PlayerController>().setHealth();
				}
				
			}
		
		}
		
		
	}
	void OnTriggerExit(Collider collide){
		if (collide.gameObject.CompareTag ("Player")) {
			hasHitPlayer = false;
			SetIdleAnim ();
			// The animator switches off two seconds after the player's exit, unless something
			// re-enters, since the Invoke is not cancelled.
			Invoke ("SetAnimOff", 2.0f);
		}

	}

	void SetAnimOff(){
		anim.enabled = false;
	}
}
