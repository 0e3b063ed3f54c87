/*
 * Fires rifle shots on request. fire() schedules initializeBullet one second later. That method
 * spawns a Bullet and a FireEffect from Resources and plays the rifle sound during gameplay. A
 * second later, HideFireEffect clears isFire and cancels every pending Invoke on this component.
 */
using UnityEngine;

public class ArmyTruckShootingController : MonoBehaviour {
	public GameObject gunFirePosition;
	public GameObject effectPosition;
	bool isFire;
	bool isDead;
	float damping=0.8f;
	// Use this for initialization
	void Start () {
		isFire = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}

	void calculateDistance()
	{
		if(GameObject.FindGameObjectWithTag("Player")!=null)
		{
			float dist=Vector3.Distance(GameObject.FindGameObjectWithTag("Player").transform.position,this.transform.position);
			if(dist < 10 && SingeltonBase<GameManager>.Instance.GetCurrentGameState()==GameManager.GameState.GAMEPLAY){
				fire();
			}
		}
	}
	
	void OnCollisionEnter( Collision collision )
	{
	}
	
	public void fire()
	{
		// isFire stops repeated calls, such as one per physics step from OnTriggerStay, from
		// scheduling more than one shot at a time.
		if (isFire == false)
		{
			isFire = true;
			Invoke ("initializeBullet", 1.0f);
		}
	}
	
	void initializeBullet()
	{
		if(SingeltonBase<GameManager>.Instance.GetCurrentGameState()==GameManager.GameState.GAMEPLAY){
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.RIFLESHOT);
		}
		GameObject clone;
		clone = (GameObject)Instantiate(Resources.Load("Bullet"), gunFirePosition.transform.position,Quaternion.identity);
		
		// The bullet and the muzzle effect are both removed after 0.9 seconds, before isFire
		// resets.
		Destroy (clone, 0.9f);
		
		GameObject clone1;
		clone1 = (GameObject)Instantiate(Resources.Load("FireEffect"), effectPosition.transform.position,Quaternion.Euler(0,0,0));
		
		Destroy (clone1, 0.9f);
		
		Invoke ("HideFireEffect", 1 );
	}
	
	void HideFireEffect()
	{
		isFire = false;
		CancelInvoke ();
	}
}
