using UnityEngine;

/// <summary>
/// Start, Update and OnCollisionEnter are all empty, so this component does nothing.
/// </summary>
public class RigidbodyDisabler : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnCollisionEnter(Collision collide)
	{
	}
}
