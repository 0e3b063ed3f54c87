/*
 * Moves a jet ski through JetSkiMovePoints in order, looping back to the first. When the player
 * hits it, the rider is unparented, its swimming script and collider are enabled, and it is pushed
 * forward. The ski's AI rig is disabled one second later.
 */
using UnityEngine;
using RAIN.Core;

public class Jet_Ski_Move : MonoBehaviour
{
	private Animator anim;
	Refrences Data;
	public int RandomNumber;
	AIRig Rig;
	bool OnLand;
	public GameObject CharacterChild;
	public GameObject CharacterAI;


	void Awake()
	{
		Data = FindObjectOfType<Refrences> ();
		anim = GetComponent<Animator> ();
		Rig = GetComponentInChildren<AIRig> ();
	}

	void Start ()
	{
		// From the default RandomNumber of 0, the increment makes index 1 the first target; with 3
		// points the order is 1, 2, 0, 1.
		GenrateRandomPath ();
	}
	
	void LateUpdate ()
	{
		if (Vector3.Distance (transform.position, Data.JetSkiMovePoints[RandomNumber].transform.position) < 2)//For Waypoint Reached
		{
			GenrateRandomPath ();
		}
	}

	public void GenrateRandomPath()
	{
		RandomNumber++;
		if (RandomNumber >= Data.JetSkiMovePoints.Length) {
			RandomNumber=0;		
		}
		Rig.AI.WorkingMemory.SetItem<GameObject> ("Target", Data.JetSkiMovePoints[RandomNumber]);
	}

	void OnCollisionEnter (Collision collide)
	{
		if (collide.transform.CompareTag("Player"))
		{
			Invoke ("Stop_Ski", 1f);
			if(CharacterChild)
			{
				CharacterChild.transform.parent = null;
				// CharacterAI is only touched when CharacterChild is assigned.
				CharacterAI.SetActive (true);
				CharacterChild.GetComponent<StartSwimming>().enabled = true;
				CharacterChild.GetComponent<Rigidbody> ().AddForce (CharacterChild.transform.forward * 100);				
				CharacterChild.GetComponent<BoxCollider>().enabled = true;
				// Three seconds later, the rider's box collider is set to its fixed swimming
				// center and size.
				Invoke ("ResizeCollider", 3f);
			}
		}
	}

	void ResizeCollider()
	{
		CharacterChild.GetComponent<BoxCollider> ().center = new Vector3 (-0.01652511f, 0.1731350f,-0.03985627f);
		CharacterChild.GetComponent<BoxCollider> ().size = new Vector3 (0.2850138f,0.3498826f,1.825115f);
	}


	void Stop_Ski ()
	{
		Rig.enabled = false;
	}
}
