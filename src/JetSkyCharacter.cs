/*
 * A rider that swims on touching water and runs once on land. It feeds its RAIN rig random targets
 * from Refrences.RunningPoints and also sets the UnderAttack and OnLand memory flags.
 */
using UnityEngine;
using RAIN.Core;

public class JetSkyCharacter : MonoBehaviour
{
	public Animator Anim;
	bool MovementActive;
	Refrences Data;
	int RandomNumber;
	public AIRig Rig;

	// Use this for initialization
	void Start ()
	{
		Data = FindObjectOfType<Refrences> ();
		MovementActive = false;
		GenerateRandomNumber ();
	}
	
	// Update is called once per frame
	void LateUpdate ()
	{
		// Waypoint switching starts only after landing; before that, the target chosen in Start or
		// on water contact stays.
		if (MovementActive == true && Vector3.Distance (transform.position, Data.RunningPoints[RandomNumber].transform.position) < 2)//For Waypoint Reached
		{
			GenerateRandomNumber ();
		}
	}

	void OnCollisionEnter (Collision collide)
	{
		if (collide.gameObject.CompareTag("Water"))
		{
			Anim.SetBool ("Swim", true);
			GenerateRandomNumber ();
			Rig.AI.WorkingMemory.SetItem<bool>("UnderAttack", true);
		}

		if (collide.gameObject.CompareTag("Land"))
		{
			Rig.AI.WorkingMemory.SetItem<bool>("OnLand", true);
			MovementActive = true;
		}
	}

	public void GenerateRandomNumber ()
	{
		RandomNumber = Random.Range (0, Data.RunningPoints.Length);
		Rig.AI.WorkingMemory.SetItem<GameObject> ("Target", Data.RunningPoints[RandomNumber]);
	}


}
