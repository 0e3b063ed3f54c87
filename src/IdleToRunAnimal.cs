/*
 * Sends an animal between random points. Its RAIN rig gets the player and a random target from
 * Refrences.AnimalRunningPoints. A new target is picked within 2 units of it, or when a front
 * trigger calls GenrateRandomPath.
 */
using UnityEngine;
using RAIN.Core;

public class IdleToRunAnimal : MonoBehaviour
{
	int RandomNumber;
	Refrences Data;
	AIRig Rig;
	[HideInInspector]
	public bool DontRunChildTrigger;

	void Awake()
	{
		Data = FindObjectOfType<Refrences> ();
		// Data and Rig are set in Awake so Start and the front triggers can use them.
		Rig = GetComponentInChildren<AIRig> ();
	}

	void Start ()
	{
		GenrateRandomPath ();
		Rig.AI.WorkingMemory.SetItem<GameObject> ("Player", Data.Player);
	}

	void LateUpdate ()
	{
		if (Vector3.Distance (transform.position, Data.AnimalRunningPoints[RandomNumber].transform.position) < 2)//For Waypoint Reached
		{
			GenrateRandomPath ();
		}
	}

	public void GenrateRandomPath()
	{
		RandomNumber = Random.Range (0, Data.AnimalRunningPoints.Length);
		Rig.AI.WorkingMemory.SetItem<GameObject> ("Target", Data.AnimalRunningPoints[RandomNumber]);
	}

	void OnTriggerEnter (Collider Collide)
	{
		if (Collide.CompareTag("Player"))
		{
			// While this is true, the front triggers leave the current target alone.
			DontRunChildTrigger = true;
		}
	}

	void OnTriggerExit (Collider Collide)
	{
		if (Collide.CompareTag("Player"))
		{
			DontRunChildTrigger = false;
		}
	}
}
