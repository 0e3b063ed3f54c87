/*
 * Drives a companion AI through its RAIN working memory. Start writes the speed and a target
 * point, and caches a nearby Player-tagged object. Update first looks for a live Enemy-tagged
 * collider while CanAttack is set and stores it under "Attack". After that it checks each frame
 * whether the player is still within PlayerRangeDistance and the target within 1.1 units; if so it
 * sets "Bite" and schedules damage, and otherwise it stops biting or stores the player again.
 * Whenever "Attack" is null, ResetEnemy clears the local state. DetachEnemy and UnEat give a
 * five-second "Eating" phase that ends by clearing "Attack".
 */
using UnityEngine;
using RAIN.Memory;
using RAIN.Core;

public class DetectEnemy : MonoBehaviour {

    public AIRig  PatnerAi;
    public bool getEnemy ;

	public bool PointA;
	public bool PointB;
	public bool PointC;
	public bool CanAttack;
	[Header("Run Speed")][SerializeField] public int MoveSpeed;

	[Header("Enemy Range Settings")]
	[Tooltip("Attack Range of Object")]public float EnemyDetectionDistance = 8f;
	[Tooltip("Player Detection Range")]public float PlayerDetectionDistance = 15f;
	[Tooltip("Leave Enemy After Player Cross this Distance")]public float PlayerRangeDistance = 8.5f;

	[Header("Attack Amount on Enemy")][SerializeField] public int AttackAmmount;
	[SerializeField] public float AttackDelay;
	bool isAttacking;
	bool attackTime;
	GameObject tempEnemy;
	GameObject tempPlayer;
	// Use this for initialization
	void Start () {
		PatnerAi = GetComponentInChildren<AIRig>();
		isAttacking = false;
		PatnerAi.AI.WorkingMemory.SetItem("Speed",MoveSpeed);
		// If several Point flags are set, the later write wins: C over B over A.
		if(PointA){
			PatnerAi.AI.WorkingMemory.SetItem("TargetPoint",GameObject.Find("PointA").gameObject);
		}
		if(PointB){
			PatnerAi.AI.WorkingMemory.SetItem("TargetPoint",GameObject.Find("PointB").gameObject);
		}
		if(PointC){
			PatnerAi.AI.WorkingMemory.SetItem("TargetPoint",GameObject.Find("PointC").gameObject);
		}
		// If more than one Player-tagged collider is in range, the last one returned is kept.
		Collider[] hitColliders = Physics.OverlapSphere (transform.localPosition,PlayerDetectionDistance);
		foreach (Collider col in hitColliders) {
			if(col.gameObject.tag == "Player"){
				tempPlayer = col.gameObject;
			}
		}
	}
	// Update is called once per frame
	void Update () {
		if(!getEnemy){
	
			Collider[] hitColliders = Physics.OverlapSphere (transform.localPosition,EnemyDetectionDistance);   
			foreach (Collider col in hitColliders) {
				// CanAttack is cleared on the first match, so only one collider per scan is taken,
				// and a new target needs CanAttack set true again.
				if(col.gameObject.tag == "Enemy" && !col.GetComponent<EnemyHealth>().checkDeath() && CanAttack){

							tempEnemy = col.gameObject;
					PatnerAi.AI.WorkingMemory.SetItem("Attack",col.gameObject);
							getEnemy = true;
							CanAttack = false;
				}
			}
		}
		if(getEnemy){
				
			Collider[] hitColliders = Physics.OverlapSphere (transform.localPosition,PlayerDetectionDistance);
			foreach (Collider col in hitColliders) {
				if(col.gameObject.tag == "Player"){
					tempPlayer = col.gameObject;
					// A player at or beyond PlayerRangeDistance clears "Attack". That makes the
					// test below fail, so the else branch stores the player and the check at the
					// end runs ResetEnemy.
					if(Vector3.Distance(gameObject.transform.position,tempPlayer.gameObject.transform.position) >= PlayerRangeDistance){
						PatnerAi.AI.WorkingMemory.SetItem("Attack",null);
						UnAttackOnEnemy();
					}

				}
			}
			// Example with PlayerRangeDistance 8.5: player at 6 and target at 1.0 gives Bite and
			// damage; target at 2.0 only clears Bite; player at 9 drops the target.
			if(Vector3.Distance(gameObject.transform.position,tempPlayer.gameObject.transform.position) < PlayerRangeDistance && PatnerAi.AI.WorkingMemory.GetItem<GameObject>("Attack") != null){
				if(tempEnemy && Vector3.Distance(gameObject.transform.position,tempEnemy.gameObject.transform.position) < 1.1f){

						isAttacking = true;
						AttackOnEnemy();
						EffectEnemyHealth();
				}else{

						UnAttackOnEnemy();
						isAttacking = false;
				}

			}else{
					PatnerAi.AI.WorkingMemory.SetItem("Player",tempPlayer);
					getEnemy = false;
			}
		}
		// Runs on every frame, not only while engaged, so a null "Attack" from any source,
		// including UnEat, resets the companion.
		if(PatnerAi.AI.WorkingMemory.GetItem<GameObject>("Attack")  == null){
				ResetEnemy();
		}							
	}
	void ResetEnemy(){
		tempEnemy = null;
		getEnemy = false;
		isAttacking = false;
		attackTime =false;
		PatnerAi.AI.WorkingMemory.SetItem("Attack",null);
		PatnerAi.AI.WorkingMemory.SetItem("Bite",false);
	}
	public void AttackOnEnemy(){
		PatnerAi.AI.WorkingMemory.SetItem("Bite",true);
	}
	public void UnAttackOnEnemy(){
		PatnerAi.AI.WorkingMemory.SetItem("Bite",false);
	}
	/// <summary>
	/// Clearing tempEnemy sends the range test into its no-bite branch. Five seconds later UnEat
	/// clears "Attack", and the next Update resets.
	/// </summary>
	public void DetachEnemy(){
		tempEnemy = null;
		PatnerAi.AI.WorkingMemory.SetItem("Eating",true);
		Invoke("UnEat",5f);
	}
	void UnEat(){
		PatnerAi.AI.WorkingMemory.SetItem("Eating",false);
		PatnerAi.AI.WorkingMemory.SetItem("Attack",null);
	}
	/// <summary>
	/// attackTime keeps one DamageEnemey call pending at a time. Example: AttackDelay 1 and
	/// AttackAmmount 10 deal about 10 damage a second while in bite range.
	/// </summary>
	void EffectEnemyHealth(){
		if(isAttacking){
			
			if(isAttacking && !attackTime){
				attackTime= true;
				Invoke("DamageEnemey",AttackDelay);
			}
		}
	}
	void DamageEnemey(){
		if(tempEnemy && tempEnemy.GetComponent<EnemyHealth>() != null ){
			tempEnemy.GetComponent<EnemyHealth>().getDamage(AttackAmmount);
			// Re-arms EffectEnemyHealth; ResetEnemy also clears it.
			attackTime = false; 
           	
		}

	}
	/// <summary>
	/// Points both "NearPlayer" and "Player" at the chosen marker, with the same C-over-B-over-A
	/// order as Start.
	/// </summary>
	public void FollowPoint(){
		if(PointA){
			PatnerAi.AI.WorkingMemory.SetItem("NearPlayer",GameObject.Find ("PointA").gameObject);
			PatnerAi.AI.WorkingMemory.SetItem("Player",GameObject.Find ("PointA").gameObject);
		}
		if(PointB){
			PatnerAi.AI.WorkingMemory.SetItem("NearPlayer",GameObject.Find ("PointB").gameObject);
			PatnerAi.AI.WorkingMemory.SetItem("Player",GameObject.Find ("PointB").gameObject);
		}
		if(PointC){
			PatnerAi.AI.WorkingMemory.SetItem("NearPlayer",GameObject.Find ("PointC").gameObject);
			PatnerAi.AI.WorkingMemory.SetItem("Player",GameObject.Find ("PointC").gameObject);
		}

	}
}
