/*
 * Drives a joystick-controlled character: it reads stick input, picks a move speed and animation,
 * then moves and turns a CharacterController. InitializeJoystick must run before Start, because
 * Start uses the Animator it caches. InitializeComponents must run before NavigatePlayer, which
 * uses the CharacterController and running-effect component it fetches. NavigatePlayer keeps the
 * stick values in x and y and shares moveSpeed between its branches.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Player : MonoBehaviour {



	/// <summary>
	/// Hidden from the Inspector because InitializeJoystick fills it from the object tagged
	/// "Joystick".
	/// </summary>
	[HideInInspector]
	public EasyMobileJoystick joystick;
	protected EventHandler eventHandler;
	protected CharacterController controller;
	protected GameObject playerObject;
	protected Transform playerTransform;
	protected Rigidbody playerRigidbody;
	protected PlayerAnimation playerAnimation;
	protected PlayerHealth playerHealth;
	protected PlayerPower playerPower;

	private float swimSpeed;
	private Vector3 moveDirection;
	private Vector3 restrictedRotationY;
	private Vector3 eulerAngles;
	private bool isVerticalSwim;
	private GameObject spellPower;
	private bool isSpellCast;
	public bool EnableJoystick;
	public bool goUp;

		#region local_veriale
			private PlayerController control;
			private NPCDetectorCougarEdition Dectect;
			private GameObject TutorialpopUp;
			private float turnSpeed = 60.0f;
			private float Gravity = 200.0f; 
			private float moveSpeed = 20.0f;
			private PlayerRunningEffectController runningEffectController;
			private Animator anim;
			/// <summary>
			/// Last stick values read by NavigatePlayer: x steers and y drives forward or back.
			/// </summary>
			public float x;
			public float y;
		#endregion

		#region functions

		

			public void InitializeJoystick(){

				anim = GetComponent<Animator>();
				x = y = 0.00f;

				joystick = GameObject.FindWithTag("Joystick").GetComponent<EasyMobileJoystick> ();

				TutorialpopUp = GameObject.Find("JoystickPopup");

				// Only the first level keeps the tutorial popup visible; NavigatePlayer hides it on the
				// first non-zero input.
				if(UserPrefs.currentLevel != Constants.LEVEL_ONE)
				{
					TutorialpopUp.SetActive(false);
				}
				

			}

			void Start()
			{
				anim.SetFloat("MovementFactor", 0);
			}
		#endregion

	#region Initialization

		public void InitializeComponents(){

				Dectect = FindObjectOfType<NPCDetectorCougarEdition>();
				control = FindObjectOfType<PlayerController>();

			playerObject = this.gameObject;
			playerTransform = this.transform;
			playerRigidbody = this.GetComponent<Rigidbody>();
			// The Animator is wrapped here as well as cached separately in anim by
			// InitializeJoystick.
			playerAnimation = new PlayerAnimation(this.GetComponent<Animator>());
			playerPower = new PlayerPower();
			playerHealth = new PlayerHealth(Constants.PLAYER_TOTAL_HEALTH);
			controller = this.GetComponent<CharacterController>();
			runningEffectController= this.GetComponent<PlayerRunningEffectController>();
			runningEffectController.stopRunEffect();

		}


			public void IntializeParamters(float speed){
					swimSpeed = speed;
				// Puts turnSpeed back to 60 degrees per second at full sideways stick.
				turnSpeed = 60.0f; 
			}


	#endregion

	#region CallAnimations

		public void NavigatePlayer(){

			// Until a mission is counted, the stick is ignored and input is forced to zero, so the
			// character stays idle.
			if(Variables.currentMissionCount == 0)
			{
				SingeltonBase<SoundManager>.Instance.stopRunSound();
			}

			if (Variables.currentMissionCount > 0) {
								x = joystick.position.x;
								y = joystick.position.y;

					
			} else {
				x = y = 0.00f;
					
			}
			
			
			if(UserPrefs.currentLevel == Constants.LEVEL_ONE)
			{
				if( x != 0.00 || y != 0.00)
				{
					TutorialpopUp.SetActive(false);
				}
			}
			if (y>0) {
				if(anim.GetBool ("IsDeath")){
					anim.SetBool("IsDeath",false);
				}

				// A light push walks. Values of 0.9 and above run, and so do values up to 0.01,
				// though those never move the body because of the check further down.
				if(y > 0.01f && y < 0.9f){
				
				runningEffectController.stopRunEffect();
				SingeltonBase<SoundManager>.Instance.stopRunSound();
				SingeltonBase<SoundManager>.Instance.BackgroundSoundSource.volume=0.71F;
				// Stealth is read from the object tagged "CougarDetect" on every call, and it
				// speeds the Animator up to 1.5 while it is on.
				if(GameObject.FindGameObjectWithTag ("CougarDetect").GetComponent<NPCDetectorCougarEdition>().isStealthActive == true){
					GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 1.5f;
					moveSpeed = 7.5f;
				}else{
					GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 1.0f;
					moveSpeed = 5f;
				}
				anim.SetFloat("MovementFactor", y);
			}  else{
					// The run sound starts only once the Animator is in the movement blend tree.
					if(anim.GetCurrentAnimatorStateInfo(0).IsName("MovementBlendTree"))
					{
						SingeltonBase<SoundManager>.Instance.playRunSound();
						SingeltonBase<SoundManager>.Instance.BackgroundSoundSource.volume=0.45F;
					}
					if(GameObject.FindGameObjectWithTag ("CougarDetect").GetComponent<NPCDetectorCougarEdition>().isStealthActive == true){
						GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 1.5f;
						moveSpeed = 12.5f;
					}else{
						GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 1.0f;
						moveSpeed = 9f;
					}
					anim.SetFloat("MovementFactor", y);
				}
		} else if (y<0) {
			if(anim.GetBool ("IsDeath")){
				anim.SetBool("IsDeath",false);
			}
			anim.SetFloat("MovementFactor", y);
				// Backward movement uses a fixed slow speed whatever the stick depth.
				moveSpeed = 1.0f;
				SingeltonBase<SoundManager>.Instance.stopRunSound();
				SingeltonBase<SoundManager>.Instance.BackgroundSoundSource.volume=0.45F;
			}else if(y==0){
				anim.SetFloat("MovementFactor", y);
				moveSpeed = 0f;
				runningEffectController.stopRunEffect();
				SingeltonBase<SoundManager>.Instance.stopRunSound();
			}

			// Forward in local space, scaled by stick depth and then by speed. For example, y =
			// 0.5 while walking without stealth gives 0.5 × 5 = 2.5 units per second.
			moveDirection = new Vector3 (0, 0, y);
			moveDirection = transform.TransformDirection (moveDirection);
			moveDirection *= moveSpeed;
			
			//Adding gravity implementation on player so player can walk properly
			if(!anim.GetBool("JumpAttack") && !GetComponent<PlayerController>().isJump)
			{
				// The drop is scaled by deltaTime here and again in Move. At 0.02 s per frame that
				// is 4, then 0.08 units down.
				moveDirection.y -= Gravity * Time.deltaTime;
				if(transform.localPosition.y <-0.5f  ){
					// Snaps the body back up to -0.25 whenever it sinks below -0.5.
					transform.localPosition=new Vector3(transform.localPosition.x,-0.25f,transform.localPosition.z);
				}
			}

					if(!anim.GetBool("NormalAttack") &&  !anim.GetBool("Attack") ){
						// Dust plays only while moving forward and not attacking.
						if(anim.GetFloat("MovementFactor") > 0.00f){
							runningEffectController.playRunEffect();
						} else {
							runningEffectController.stopRunEffect();
						}

			
				// Turning happens only while moving, so the character cannot spin in place. Full
				// sideways stick turns it 60 degrees per second.
				if(y > 0.01f|| y <-0.01f)
				{	
					controller.Move (moveDirection * Time.deltaTime);
					transform.Rotate (0, x * turnSpeed * Time.deltaTime, 0);
				}
			}
			else{
				runningEffectController.stopRunEffect();
			}
		

		}
		public void Attack(){

			if(playerHealth.getDeathStatus() == false)
			{
			}
		
		}
		
		public IEnumerator SitInPosition(){
				yield return new WaitForSeconds(0.3f);
		}

		public IEnumerator SleepInPosition(){
				yield return new WaitForSeconds(0.3f);
		}
	
	

	#endregion

	#region HitFunctionality

		public void GetHit(int damage, int hitTrigger){
		}
	#endregion
	private void restartGamePlay()
	{
		// Reloads the play scene by name.
		Application.LoadLevel("WolfGame_Play");
	}

	public void playAttackSound()
	{
		// The attack sound goes through the GameManager's sound state rather than the
		// SoundManager.
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PLAYERATTACKSOUND);
	}


}
