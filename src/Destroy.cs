using UnityEngine;

/// <summary>
/// Removes whatever object it is attached to four seconds after it starts.
/// </summary>
public class Destroy : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		Destroy (gameObject, 4);
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
