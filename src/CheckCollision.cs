using UnityEngine;

public class CheckCollision : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	 
	}

	/// <summary>
	/// Logs the name of every object this collides with, at error level.
	/// </summary>
	void OnCollisionEnter (Collision collisionInfo) {
        Debug.LogError(collisionInfo.gameObject.name);
	}
}
