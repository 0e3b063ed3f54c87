/*
 * Runs the player's bite attacks on "Enemy" and "Animal" colliders inside this trigger, and lets
 * the player carry a dead enemy in its jaw. OnTriggerStay attacks only while KillIt and canAttack
 * are both true; each attack clears canAttack, and ResetAttack restores it AttackDelay seconds
 * later. An attack changes the sound state, animates the player through AttackOnNPC, lets partners
 * attack, then damages the target or plays its death through MakeObjectDead. GrabObject parents a
 * dead enemy to the "Jaw"-tagged object and stores it in GrabedObejctInMouth, which stops all
 * attacks until SetFree releases it. Each LateUpdate shows or hides the GrabButton.
 */
using UnityEngine;
using System.Collections;

public class NPCDetectorCougarEdition : MonoBehaviour
{
    /// <summary>
    /// This class only reads KillIt; it must be set true elsewhere before OnTriggerStay will
    /// attack.
    /// </summary>
    [HideInInspector]
    public bool KillIt;

    Animator PlayerAnim;

    public Transform Jaw;

    Transform DyingNPCPosition;
    Collider col;

    /// <summary>
    /// Seconds after an attack before canAttack is restored by ResetAttack.
    /// </summary>
    public float AttackDelay = 1.5f;
    public Collider GrabedObejctInMouth;
    bool canAttack;


    public bool isStealthActive;   // Used For detecting the enemy in stealth mode while moving

	//To hold the button reference while collides with npc list
	bool activeButton;


    void Awake()
    {

        // Needs an Animator on the parent and a scene object named "DyingNPCPosition"; a missing
        // one throws here.
        PlayerAnim = transform.parent.GetComponent<Animator>();
        DyingNPCPosition = GameObject.Find("DyingNPCPosition").transform;
        isStealthActive = false;
        canAttack = true;
    }

    private void LateUpdate()
    {
		// The overlap sphere and HUD lookups in ActiveGrabNearByObject therefore run every frame.
		ActiveGrabNearByObject();
    }

    void OnTriggerStay(Collider collide)
    {


        // While something is held in the mouth, nothing in the trigger is attacked.
        if (GrabedObejctInMouth != null)
        {
            return;
        }

        // Every "Enemy" or "Animal" here must carry EnemyHealth and Rigidbody, as both are fetched
        // without a null check.
        if (collide.CompareTag("Enemy") && KillIt && !collide.GetComponent<EnemyHealth>().checkDeath() && canAttack)
        {

            canAttack = false;
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.WOLFATTACK);
            AttackOnNPC();
            // Values are in megabytes: the effect spawns only above 1900 MB here and is destroyed
            // after 1 second.
            if(SystemInfo.systemMemorySize > 1900)
            {
                Destroy(Instantiate(Resources.Load("Effects/skillAttack"), collide.gameObject.transform.position, Quaternion.identity), 1);
            }
            MakeObjectDead(collide);
            collide.GetComponent<Rigidbody>().isKinematic = true;
            // Invoke goes by method name, so renaming ResetAttack would leave canAttack false for
            // good.
            Invoke("ResetAttack", AttackDelay);

        }

        // The Enemy branch clears canAttack first, so at most one of the two branches attacks per
        // call.
        if (collide.CompareTag("Animal") && KillIt && !collide.GetComponent<EnemyHealth>().checkDeath() && canAttack)
        {
			
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.WOLFATTACK);


            // Animals use a lower 900 MB threshold for the same effect.
            if (SystemInfo.systemMemorySize > 900)
            {
                Destroy(Instantiate(Resources.Load("Effects/skillAttack"), collide.gameObject.transform.position, Quaternion.identity), 1);
            }
            canAttack = false;
            AttackOnNPC();

            MakeObjectDead(collide);
            collide.GetComponent<Rigidbody>().isKinematic = true;
            Invoke("ResetAttack", AttackDelay);
        }
        //!object for stealth attack
        if (!KillIt)
        {
            Invoke("HideHealthBar", 5f);
          
        }
    }

    //Used to start the player attack and let the partners join in
    void AttackOnNPC()
    {
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        // Branches on the Player component's y: above zero sets JumpAttack, otherwise stops
        // movement and sets NormalAttack. The JumpAttack and NormalAttack state behaviours clear
        // these flags on exit.
        if (player.GetComponent<Player>().y > 0f)
        {
            player.GetComponent<PlayerController>().Attack();
            player.GetComponent<Animator>().SetBool("JumpAttack", true);
        }
        else
        {
            player.GetComponent<PlayerController>().Attack();
            player.GetComponent<Animator>().SetFloat("MovementFactor", 0f);
            player.GetComponent<Animator>().SetBool("NormalAttack", true);
        }
        // Partners are enabled after every attack, jump or normal.
        PartnerCanAttackOnEnemy();
    }

    void HideHealthBar()
    {
    }

    void ResetAttack()
    {
        canAttack = true;
    }
    IEnumerator Blood(Collider collide)
    {
        // After half a second, a BloodSplat spawns 0.2 units ahead of the collider and is removed
        // after 1.5 seconds.
        yield return new WaitForSeconds(0.5f);
        Debug.Log("_____---____-___-__-__-_--- BLOODDDD ___--__------_____");
        Destroy(Instantiate(Resources.Load("Effects/BloodSplat"), collide.transform.position + collide.transform.forward * 0.2f, Quaternion.identity), 1.5f);
    }

    void ResetStealthAttack()
    {
        isStealthActive = false;
        // Also stops the player's stealth effect, so the Player needs
        // PlayerRunningEffectController.
        GameObject.FindGameObjectWithTag("Player").gameObject.GetComponent<PlayerRunningEffectController>().stopStealthEffect();
    }

    //!logic : Used to play grab animation
    public IEnumerator GrabObject(Collider collide)
    {
        // All coroutines started by one checkForNearByObject call wait the same 0.2 s, so the
        // first dead enemy to resume fills GrabedObejctInMouth and the rest fail the null check.
        yield return new WaitForSeconds(0.2f);
        // Contains matches any tag holding "Enemy", unlike CompareTag elsewhere.
        if (GrabedObejctInMouth == null && collide.gameObject.tag.Contains("Enemy") && collide.GetComponent<EnemyHealth>().checkDeath())
        {
            PlayerAnim.SetBool("Grab", true);
            //2.Frezze the rigidbody
            collide.GetComponent<Animator>().enabled = true;
            // All position and rotation are frozen so physics cannot pull the body out of the jaw.
            collide.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
            collide.gameObject.GetComponent<Animator>().SetBool("IsAttached", true);
            collide.gameObject.GetComponent<Animator>().SetBool("Death", false);
            if (collide.gameObject.GetComponentInChildren<ShoutingMan>())
            {
                collide.gameObject.GetComponentInChildren<ShoutingMan>().enabled = false;
            }
            if (collide.gameObject.GetComponentInChildren<RAIN.Core.AIRig>())
            {
                collide.gameObject.GetComponentInChildren<RAIN.Core.AIRig>().enabled = false;
            }

            // The parent is the object tagged "Jaw", not the Jaw field; setting parent keeps the
            // world position.
            collide.gameObject.transform.parent = GameObject.FindGameObjectWithTag("Jaw").transform;
            // "Male" is tested before "Hare"; any other name keeps the pose it had when
            // reparented.
            if(collide.gameObject.name.Contains("Male"))
            {
                collide.gameObject.transform.localPosition = new Vector3(0.11f, 0.19f, -0.37f);
                collide.gameObject.transform.localRotation = Quaternion.Euler(90, -5.43f, 0);
            }
            else if(collide.gameObject.name.Contains("Hare"))
            {
                collide.gameObject.transform.localPosition = new Vector3(0.29f, 0.11f, 0.062f);
                collide.gameObject.transform.localRotation = Quaternion.Euler(38.23659f, 268.6461f, 271.9001f);
            }
            // Setting this blocks further attacks and grabs until SetFree clears it.
            GrabedObejctInMouth = collide;
           
        }
    }


    public void SetFree()
    {
        if (GrabedObejctInMouth != null)
        {
            PlayerAnim.SetBool("Grab", false);
            Debug.Log(GrabedObejctInMouth.gameObject.name + " Has been set freee");
            // Unparenting keeps the body where it is in the world.
            GrabedObejctInMouth.gameObject.transform.parent = null;
            GrabedObejctInMouth.GetComponent<Animator>().enabled = false;
            GrabedObejctInMouth.GetComponent<Rigidbody>().isKinematic = false;
            // Rotation and the X and Z positions stay frozen together.
            GrabedObejctInMouth.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
            GrabedObejctInMouth.GetComponent<Rigidbody>().constraints |= RigidbodyConstraints.FreezePositionX;
            GrabedObejctInMouth.GetComponent<Rigidbody>().constraints |= RigidbodyConstraints.FreezePositionZ;
            // Stops the animal's own run behaviour, if it has one, after release.
            if(GrabedObejctInMouth.GetComponent<IdleToRunAnimal>())
            {
                GrabedObejctInMouth.GetComponent<IdleToRunAnimal>().enabled = false;
            }
            Destroy(Instantiate(Resources.Load("Effects/Blood"), GrabedObejctInMouth.gameObject.transform.position, Quaternion.identity), 1);
            // Clearing this lets OnTriggerStay attack again and GrabObject take a new body.
            GrabedObejctInMouth = null;
        }
        

    }
    void ShortAttack()
    {
        PlayerAnim.SetBool("IsShortAttack", true);
    }
    /// <summary>
    /// Invoked 0.3 s after the death sequence in MakeObjectDead; the Idle state behaviour clears
    /// IsLongAttack on entry.
    /// </summary>
    void LongAttack()       //Used For Attack
    {
        PlayerAnim.SetBool("IsLongAttack", true);

    }


	void MakeObjectDead(Collider collide)
	{
		// A living target takes 2 damage; only a target already dead gets the death sequence
		// below.
		if (!collide.GetComponent<EnemyHealth>().checkDeath())
        {
            collide.GetComponent<EnemyHealth>().getDamage(2);
        }
        else 
        {
            GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>().hideEnemyHealthBar();

            Destroy(Instantiate(Resources.Load("Effects/Blood"), GrabedObejctInMouth.gameObject.transform.position, Quaternion.identity), 1);
            
            Invoke("LongAttack", 0.3f);
         

            // Attack is set if either attack flag is still on when this runs.
            if (PlayerAnim.GetBool("JumpAttack"))
            {
                PlayerAnim.SetBool("Attack", true);
            }
            if (PlayerAnim.GetBool("NormalAttack"))
            {
                PlayerAnim.SetBool("Attack", true);
            }

            if (collide.GetComponentInChildren<RAIN.Core.AIRig>())
            {
                // Switches off the target's RAIN AI before its Death animation starts.
                collide.GetComponentInChildren<RAIN.Core.AIRig>().AI.IsActive = false;
            }

            if (collide.GetComponent<Animator>())
            {
                // The Death state behaviour clears this flag on entry, so it fires once.
                collide.GetComponent<Animator>().SetBool("Death", true);
            }

			// Animals are made kinematic so they stay where they fell.
			if (collide.gameObject.tag.Equals ("Animal")) {
				collide.gameObject.GetComponent<Rigidbody>().isKinematic = true;
			}
        }
    }

    void PlayAnimalDeathSound(Collider collide)
    {
        // Name checks run in order and the first match wins; Contains is case-sensitive, so
        // "SHEEP" does not match "Sheep".
        if (collide.name.Contains("SHEEP"))
        {
            SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Sheep);
        }

        else if (collide.name.Contains("COW"))
        {
            SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Cow);
        }
        else if (collide.name.Contains("CHICKEN"))
        {
            SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Chicken);
        }
        else if (collide.name.Contains("GOAT"))
        {
            SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Goat);
        }
        else if (collide.name.Contains("Deer"))
        {
            SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Deer);
        }
        else if (collide.name.Contains("Eagle"))
        {
            SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Eagle);
        }
        else if (collide.name.Contains("Bear"))
        {
            SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Bear);
        }
        else if (collide.name.Contains("Hare"))
        {
            SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Hare);
        }
        else if (collide.name.Contains("Buffalo"))
        {
            SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Buffallo);
        }
        else if (collide.name.Contains("Pig"))
        {
            SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Pig);
        }
        else if (collide.name.Contains("Stag"))
        {
            SingeltonBase<SoundManager>.Instance.playAnimalSound(AnimalSounds.Stag);
          

        }

    }


	/// <summary>
	/// Starts a grab on every Enemy within 3 units; the first dead one is taken, and col keeps the
	/// last one found.
	/// </summary>
	public void checkForNearByObject()
	{
		
		//!logic : Get all the colliders near by the object then check tag wise, i hope it works
		Collider[] colliders = Physics.OverlapSphere(transform.position,3f);
		// Uses a 3-unit radius, while ActiveGrabNearByObject uses 4, so the grab button can show
		// for a dead enemy this search does not reach.
		foreach (Collider collide in colliders) 
		{
           Debug.Log(collide.gameObject.name);

            if (collide.gameObject.tag=="Enemy")
            {
				StartCoroutine(GrabObject(collide));
				col = collide;
                Debug.Log("Col object is : " + col.gameObject.name);
            }
        }


	}


	public void ActiveGrabNearByObject()
	{

        //!logic : Get all the colliders near by the object then check tag wise, i hope it works
        Collider[] colliders = Physics.OverlapSphere(transform.position, 4f);

        // Stops at the first Enemy, dead or alive; the button shows only if that one is dead.
        activeButton = false;
        // Example: with colliders [Tree, living Enemy, dead Enemy], the loop stops at the living
        // enemy, activeButton stays false and the button is hidden.
        foreach (Collider collide in colliders)
        {
			//	Continue with grab to make the grab button visible/ in-visible
			if(collide.gameObject.tag == "Enemy")
			{
				//Grab is enableed only if enemey is dead
				if(collide.gameObject.GetComponent<EnemyHealth>().checkDeath()){
					activeButton = true;
                    // The button is changed only when an object tagged "Hud" exists, and it needs
                    // a "GrabButton" with a CanvasGroup.
                    if (GameObject.FindWithTag("Hud"))
                    {
                        GameObject.Find("GrabButton").GetComponent<CanvasGroup>().alpha = 1f;
                    }
					
				}
				break;
			}
			else 
			{
					activeButton = false;
			}
        }
		if (activeButton == false) 
		{
            if (GameObject.FindWithTag("Hud"))
            {
                GameObject.Find("GrabButton").GetComponent<CanvasGroup>().alpha = 0f;
            }
		}   
	}




    public void PartnerCanAttackOnEnemy()
    {
        // Each object tagged "Partner" must have DetectEnemy; every one is allowed to attack.
        if (GameObject.FindGameObjectWithTag("Partner"))
        {
            GameObject[] AllPartners = GameObject.FindGameObjectsWithTag("Partner");
            foreach(GameObject go in AllPartners)
            {
                if (go.gameObject.tag == "Partner")
                {
                    go.GetComponent<DetectEnemy>().CanAttack = true;
                }
            }
        }
    }
}
