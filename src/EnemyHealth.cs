/*
 * Tracks hit points and death for a hostile or prey object. Awake keeps the starting health as the
 * maximum. getDamage lowers health and sends both values to the HUD's EventHandler. checkDeath is
 * polled by Update, which once switches the Animator to Death and makes the Rigidbody kinematic,
 * and by LateUpdate, which runs checkLevelComplete until a kill has been counted. A counted kill
 * lowers the mission count, moves the body to the CougarDetect object, plays a death sound and
 * destroys the object. CallOtherToEat tells Partner-tagged DetectEnemy components within 4 units
 * to stop biting and start eating.
 */
using UnityEngine;



public class EnemyHealth : MonoBehaviour {

	public int enemyHealth;
	public int TotalHealth;
	public bool death;
	public bool willCountHisDeathToCompleteLevel;
	public bool GrabAble;


	private bool isdeath;
	bool isLevelComplete; 
	private GameObject tempJoystick;

	void Awake(){
		// TotalHealth is the maximum the HUD bar is scaled against, taken from the Inspector value
		// of enemyHealth.
		TotalHealth = enemyHealth;
	}
	public void getDamage(int amount){
		// Damage applies only while health is positive and death is unset. One hit can go below
		// zero, e.g. 5 - 10 = -5, which checkDeath still counts as dead. The HUD is updated even
		// when no damage applied.
		if(enemyHealth > 0 && !death){
			enemyHealth -= amount;
		}
		if(GameObject.FindGameObjectWithTag("Hud")){
			GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>().showEnemyHealthBar();
			GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>().setEnemyHealth(enemyHealth,TotalHealth);

		}
	}
	/// <summary>
	/// This is not a pure query. At zero health, every call disables ShooterControll and sets the
	/// AI's Death flag; the first also hides the HUD bar and sets death. Update and LateUpdate call
	/// it every frame.
	/// </summary>
	public bool checkDeath(){
		if(enemyHealth <= 0){
			if(gameObject.transform.FindChild("ShooterControll")){
				gameObject.transform.FindChild("ShooterControll").gameObject.SetActive(false);
			}
			if(gameObject.GetComponentInChildren<RAIN.Core.AIRig>()){
				gameObject.GetComponentInChildren<RAIN.Core.AIRig>().AI.WorkingMemory.SetItem("Death",true);
			}
			if(GameObject.FindGameObjectWithTag("Hud") && !death){
				GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>().hideEnemyHealthBar();
			}
			death = true;
			return true;
		}
		return false;
	}
	void CallOtherToEat(){
		Collider[] hitColliders = Physics.OverlapSphere (transform.localPosition,4);   
		foreach (Collider col in hitColliders) {
			if(col.gameObject.tag == "Partner"){
				// Each Partner-tagged collider in range must carry a DetectEnemy component.
				col.gameObject.GetComponent<DetectEnemy>().UnAttackOnEnemy();
				col.gameObject.GetComponent<DetectEnemy>().DetachEnemy();
			}
		}
	}
	// Update is called once per frame
	void Update () {
		if(gameObject.GetComponent<Animator>()){
			// isdeath limits the animation and physics change to the first dead frame, and only
			// objects with an Animator get it.
			if(checkDeath() && !isdeath){
				gameObject.GetComponent<Animator>().SetBool("Death",true);
				gameObject.GetComponent<Rigidbody>().isKinematic = true;
				isdeath = true;
			}
		}
	}

	void LateUpdate(){
		// isLevelComplete is set only when a kill is counted, so an uncounted death re-runs
		// checkLevelComplete every frame.
		if(!isLevelComplete && checkDeath()){
			checkLevelComplete();

	    }
		
	}
	void checkLevelComplete () {

		if(checkDeath() && willCountHisDeathToCompleteLevel){

			 // Any tag containing "Enemy" counts. isLevelComplete stops LateUpdate from counting
			 // this object again during the 4.5 seconds before Destroy.
			 if(checkDeath() &&  gameObject.tag.Contains("Enemy")){
				GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().SetBool("Eat",true);
				gameObject.transform.position = 
					GameObject.FindGameObjectWithTag("CougarDetect").transform.position; 

				Variables.currentMissionCount--;
				isLevelComplete = true;
				GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>().setPreyCount();
				PlayDeathSound(gameObject);
				Destroy(gameObject,4.5f);
			}
			// On these levels, kills of objects tagged Animal also count toward the mission.
			if(UserPrefs.currentLevel == Constants.LEVEL_ONE || UserPrefs.currentLevel == Constants.LEVEL_SEVEN
			   || UserPrefs.currentLevel == Constants.LEVEL_TWELVE ||UserPrefs.currentLevel == Constants.LEVEL_SIXTEEN
			   || UserPrefs.currentLevel == Constants.LEVEL_EIGHTEEN){
				 // Same steps as the Enemy branch, but for tags containing "Animal", and only on
				 // the listed levels.
				 if(checkDeath() && gameObject.tag.Contains("Animal")){
					GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().SetBool("Eat",true);
					gameObject.transform.position = 
						GameObject.FindGameObjectWithTag("CougarDetect").transform.position; 
					
					Variables.currentMissionCount--;
					isLevelComplete = true;
					GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>().setPreyCount();
					PlayDeathSound(gameObject);
					Destroy(gameObject,4.5f);
				}
			}

		}
	}


	void EnableJoystick(){
		GameObject.FindGameObjectWithTag("Player").isStatic = false;
		tempJoystick.SetActive(true);
	}

	private void HideHealthBar(){
		GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>().hideEnemyHealthBar();
	}

	/// <summary>
	/// The first matching substring wins, and matching is case-sensitive. "SHEEP_01" plays the
	/// sheep sound, "Sheep" matches nothing, and names with no match play no sound.
	/// </summary>
	private void PlayDeathSound(GameObject collide){

		if (collide.name.Contains ("SHEEP")) {
			SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Sheep);
		} else if (collide.name.Contains ("COW")) {
			SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Cow);
		} else if (collide.name.Contains ("CHICKEN")) {
			SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Chicken);
		} else if (collide.name.Contains ("GOAT")) {
			SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Goat);
		} else if (collide.name.Contains ("Deer")) {
			SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Deer);
		} else if (collide.name.Contains ("Eagle")) {
			SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Eagle);
		} else if (collide.name.Contains ("Bear")) {
			SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Bear);
		} else if (collide.name.Contains ("Hare")) {
			SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Hare);
		} else if (collide.name.Contains ("Buffalo")) {
			SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Buffallo);
		} else if (collide.name.Contains ("PIG")) {
			SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Pig);
		} else if (collide.name.Contains ("Stag")) {
			SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Stag);
		} 
	}
}
