/*
 * Each frame, while the AI's "fight" flag is true and this object is alive, plays the bear attack
 * sound state and calls setHealth on the PlayerController stored under "Enemy"; canFight blocks
 * repeats until DelayInAttack seconds pass.
 */
using UnityEngine;
using RAIN.Core;
using RAIN.Memory;

public class EnemyAttack : MonoBehaviour {

	public AIRig EnemyAi;
	
	bool canFight;

	public float DelayInAttack ;

	
	// Update is called once per frame
	void Update () {
		if(EnemyAi.AI.WorkingMemory.GetItem<bool>("fight") && !canFight && !gameObject.GetComponent<EnemyHealth>().checkDeath() ){
			canFight = true;
			EnemyGetHit();
			Invoke("ResetFight",DelayInAttack);
		}
	}

	void ResetFight(){

		canFight = false;

	}
	void EnemyGetHit(){

		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BEARATTACK);
		if(EnemyAi.AI.WorkingMemory.GetItem<GameObject>("Enemy") !=null && EnemyAi.AI.WorkingMemory.GetItem<GameObject>("Enemy").GetComponent<PlayerController>()){
				        
				EnemyAi.AI.WorkingMemory.GetItem<GameObject> ("Enemy").GetComponent<PlayerController>().setHealth();
					}

	    
	}
}
