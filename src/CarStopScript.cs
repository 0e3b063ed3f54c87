/*
 * A trigger on a car child. On the player's first entry it stops the parent CarMove and its
 * wheels, calls the player's CarHit and freezes the parent Rigidbody.
 */
using UnityEngine;

public class CarStopScript : MonoBehaviour
{
	private CarMove obj;
	// Use this for initialization
	void Start ()
	{
		obj = GetComponentInParent <CarMove> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnTriggerEnter (Collider collide)
	{
		if (collide.CompareTag("Player") && obj.StopCar == false)
		{
			obj.StopCar = true;
			gameObject.GetComponentInParent<CarMove> ().stopWheels ();
			collide.gameObject.GetComponent<PlayerController>().CarHit();
			transform.GetComponentInParent<Rigidbody>().isKinematic = true;
		}
	}


	void OnTriggerExit (Collider collide)
	{
	}
}
