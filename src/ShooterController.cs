/*
 * Shoots at the player while the player stays in this trigger and the parent rig's AI has an
 * Enemy. fire() sets the parent animator's IsShoot and schedules a bullet one second later.
 * Leaving the trigger calls stopFire, which cancels it.
 */
using UnityEngine;

public class ShooterController : MonoBehaviour {
	public GameObject gunFirePosition;
	public GameObject effectPosition;
	public bool isAttack;
	public GameObject Gun;
	public bool isFire;
	GameObject temp;
	Animator shooterAnimator;
	// Use this for initialization
	void Start () {
		shooterAnimator = GetComponentInParent<Animator> ();
		isFire = false;
		isAttack = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	void OnCollisionEnter(Collision collision)
	{
	}
	
	void OnTriggerStay(Collider obj)
	{
		if (obj.gameObject.CompareTag ("Player") && isAttack == false) {
			fire ();	
		}
	}
	
	void OnTriggerExit(Collider obj)
	{
		if (obj.gameObject.CompareTag ("Player")) {
			stopFire();
		}
	}
	
	void fire()
	{
		// A shot starts only when none is pending and the AI working memory holds a non-null Enemy
		// item.
		if (isFire == false && isAttack == false 
		    && shooterAnimator.gameObject.GetComponentInChildren<RAIN.Core.AIRig>().AI.WorkingMemory.GetItem<GameObject>("Enemy")!=null)
		{
			shooterAnimator.SetBool ("IsShoot", true);
			isFire = true;
			
			Invoke ("initializeBullet", 1.0f);
		}
	}
	
	/// <summary>
	/// Cancels a pending bullet but leaves isFire set, so fire() stays blocked until stopFire runs.
	/// </summary>
	public void ShooterDead()
	{
		CancelInvoke ();
	}
	
	public void stopFire()
	{
		shooterAnimator.SetBool ("IsShoot", false);
		CancelInvoke ();
		isFire = false;
		isAttack = false;
	}
	
	void initializeBullet()
	{
		
		if(SingeltonBase<GameManager>.Instance.GetCurrentGameState()==GameManager.GameState.GAMEPLAY){
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.GUNSHOT);
		}
		
		// The bullet spawns at this object, not at gunFirePosition. It is parented here, so it
		// also follows the shooter's movement.
		temp = (GameObject)Instantiate(Resources.Load("Bullet"), transform.position,Quaternion.identity);
		temp.transform.parent=transform;
		
		GameObject clone1;
		clone1 = (GameObject)Instantiate(Resources.Load("GunShotEffect"), effectPosition.transform.position,Quaternion.identity);
		
		Destroy (clone1, 0.1f);
		
		
		
		// Half a second after the shot, stopFire clears IsShoot and both flags, so the next
		// OnTriggerStay can start a new cycle; shots are therefore about 1.5 seconds apart.
		Invoke ("HideFireEffect", 0.5f );
	}
	
	void HideFireEffect()
	{
		isFire = false;
		stopFire ();
		CancelInvoke ();
	}
	
	/// <summary>
	/// Drops the gun as a free physics object by enabling its collider, detaching it and making its
	/// Rigidbody non-kinematic.
	/// </summary>
	public void ReleaseGun()
	{
		Gun.GetComponent<BoxCollider>().enabled = true;
		Gun.gameObject.transform.parent = null;
		Gun.gameObject.GetComponent<Rigidbody> ().isKinematic = false;
	}
}
