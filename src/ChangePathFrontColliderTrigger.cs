using UnityEngine;

/// <summary>
/// Picks a new random target when the player reaches the front collider, unless the parent's player
/// trigger has set DontRunChildTrigger.
/// </summary>
public class ChangePathFrontColliderTrigger : MonoBehaviour
{
	private IdleToRunAnimal obj;
	// Use this for initialization
	void Awake ()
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
