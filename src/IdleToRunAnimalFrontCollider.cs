using UnityEngine;

/// <summary>
/// Sends the animal to a new random point when the player touches its front.
/// </summary>
public class IdleToRunAnimalFrontCollider : MonoBehaviour
{
	private IdleToRunAnimal obj;
	// Use this for initialization
	void Start ()
	{
		obj = GetComponentInParent <IdleToRunAnimal> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnTriggerEnter (Collider Collide)
	{
		if (Collide.CompareTag("Player") && obj.DontRunChildTrigger == false)
		{
			obj.GenrateRandomPath();
		}
	}
}
