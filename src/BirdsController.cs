/*
 * Moves a bird away from the Player once the Player enters its trigger. The bird first faces the
 * Player, then turns 180 degrees. It walks off while the Player is 5 to 10 units away, and flies
 * off for good once the Player is closer than 5. The Set methods keep only one of the four
 * Animator bools true at a time. SetDeath ends the movement and hands the bird to physics.
 */
using UnityEngine;

public class BirdsController : MonoBehaviour {


	private Animator anim;
	private bool startCal;
	private bool isFly;
	private bool changeRot;
	private bool isDead;

	/// <summary>
	/// Local y height above which a flying bird is destroyed after two seconds.
	/// </summary>
	private float flyRange = 3.5f;
	// Use this for initialization
	void Start () {

		anim = GetComponent<Animator>();
		startCal = false;
		isFly = false;
		changeRot = false;
		isDead = false;

	}
	
	// Update is called once per frame
	void Update () {

		// Movement runs only between a Player trigger entry and either a trigger exit while
		// walking or a call to SetDeath.
		if(startCal && !isDead){
			// OnTriggerEnter aimed the bird at the Player, so this one-time turn makes forward
			// point away from the Player.
			if(!changeRot){
				transform.eulerAngles = new Vector3(transform.eulerAngles.x,
				                                    transform.eulerAngles.y + 180,
				                                    transform.eulerAngles.z);
				changeRot = true;
			}

			// Between 5 and 10 units the bird walks 0.05 per frame. Once isFly is set, this branch
			// is skipped.
			if(Vector3.Distance(transform.position,GameObject.FindGameObjectWithTag("Player").transform.position)>5.0f 
			   && Vector3.Distance(transform.position,GameObject.FindGameObjectWithTag("Player").transform.position)<10.0f
			   && !isFly){
				SetWalk();
				gameObject.transform.Translate(Vector3.forward*.05f);
			}
			else if(Vector3.Distance(transform.position,GameObject.FindGameObjectWithTag("Player").transform.position)<5.0f || isFly){
				
				// isFly is never cleared, so a bird that starts flying keeps flying even if the
				// Player moves away.
				if(!isFly){
					isFly = true;
				}

				if(!isDead){
					// Kinematic while flying, so gravity does not pull the bird down as it climbs.
					gameObject.GetComponent<Rigidbody>().isKinematic = true;
				}
				else{
					gameObject.GetComponent<Rigidbody>().isKinematic = false;
				}
                SetFly ();
                gameObject.transform.Translate (Vector3.forward * .05f);
				
				// Climbs 0.005 per frame, so rising by 1 unit takes 200 frames.
				gameObject.transform.Translate (Vector3.up * .005f);

                if(this.gameObject.transform.localPosition.y > flyRange){
                    Object.Destroy(this.gameObject,2);
                }
			}
			else{
				// Reached when the Player is 10 units or more away, or exactly 5 away, while the
				// bird is not flying.
				SetIdle();
			}
		}

		// Applied every frame after SetDeath, so the body falls under physics and its collider no
		// longer blocks.
		if(isDead){
			gameObject.GetComponent<Rigidbody>().isKinematic = false;
			GetComponent<BoxCollider>().isTrigger = true;
		}
	}

	/// <summary>
	/// Each Set method writes all four bools only when its own bool is not already true.
	/// </summary>
	void SetWalk(){

		if(!anim.GetBool("IsWalk")){
			anim.SetBool("IsWalk",true);
			anim.SetBool("IsIdle",false);
			anim.SetBool("IsFly",false);
			anim.SetBool("IsDeath",false);
		}
	}

	void SetFly(){
		
		if(!anim.GetBool("IsFly")){
			anim.SetBool("IsFly",true);
			anim.SetBool("IsIdle",false);
			anim.SetBool("IsWalk",false);
			anim.SetBool("IsDeath",false);
		}		
	}

	public void SetDeath(){
		gameObject.GetComponent<Rigidbody>().isKinematic = false;
		isDead = true;
		startCal = false;
		if(!anim.GetBool("IsDeath")){
			anim.SetBool("IsDeath",true);
			anim.SetBool("IsIdle",false);
			anim.SetBool("IsWalk",false);
			anim.SetBool("IsFly",false);
		}		
	}
	
	void OnTriggerEnter(Collider obj){

		// The Animator is enabled on any trigger entry, not only when the Player enters.
		anim.enabled = true;

		if(obj.gameObject.CompareTag("Player")){
			startCal = true;
			// Clearing changeRot makes Update redo the 180-degree turn after this LookAt on every
			// re-entry.
			changeRot = false;
			anim.enabled = true;
			gameObject.transform.LookAt(obj.transform);
		}		
		
	}

	void SetIdle(){
		
		if(!anim.GetBool("IsIdle")){
			anim.SetBool("IsIdle",true);
			anim.SetBool("IsFly",false);
			anim.SetBool("IsWalk",false);
			anim.SetBool("IsDeath",false);
		}		
	}

	void OnTriggerExit(Collider obj){
		// Only a walking bird stops on exit. A flying one keeps going.
		if(obj.gameObject.CompareTag("Player") && anim.GetBool("IsWalk")){

			startCal = false;
			SetIdle();
		}		
	}

	void OnCollisionEnter(Collision obj){
	}
}
