/*
 * A spawned bullet that aims at the player once, moves 0.4 units forward each fixed step, and
 * removes itself after 10 seconds.
 */
using UnityEngine;

public class BulletControl : MonoBehaviour {
	float startTime;
	float speed=0.4f;
	float secondUntilDestroy=10.0f;
	// Use this for initialization
	void Start () {
		startTime = Time.time;
		transform.LookAt(GameObject.FindGameObjectWithTag("Player").transform);
	}
	
	void FixedUpdate()
	{
		transform.Translate(0, 0, speed);
		if (Time.time - startTime > secondUntilDestroy)
			Destroy(gameObject);
	}

	void OnTriggerEnter(Collider collision)
	{

		// Hitting something other than the player leaves the bullet alive for 2 more seconds.
		if(collision.gameObject.tag != "Player")
		{Destroy(gameObject, 2.0f);}
		else
		{
			GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>().setHealth();
			Destroy (gameObject);
		}
	}
	// Update is called once per frame
	void Update () {
	}
}
