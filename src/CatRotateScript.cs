using UnityEngine;
using System.Collections;

/// <summary>
/// Sways the object between 150 and 210 degrees of y rotation, 3 seconds each way, without end.
/// </summary>
public class CatRotateScript : MonoBehaviour {

	Vector3 lowerAngle;
	Vector3 higherAngle;
	Hashtable argsLtoH;
	Hashtable argsHtoL;
	bool lowToHigh = true;
	float time = 3.0f;
	// Use this for initialization
	void Start () {

		lowerAngle = new Vector3 (0, 150, 0);
		higherAngle = new Vector3 (0, 210, 0);


		//Hashtables defined here, Which tell the Object how it has to rotate.
		//How much Time to complete the motion.
		//And the Ease type, which makes the motion nicer.
		argsLtoH = new Hashtable();
		argsLtoH.Add("time",time);
		argsLtoH.Add("rotation",higherAngle);
		argsLtoH.Add("easetype",iTween.EaseType.linear);
		//The oncomplete element names the method which is called on completion of the motion.
		argsLtoH.Add("oncomplete","CatRotationComplete");


		argsHtoL = new Hashtable();
		argsHtoL.Add("time",time);
		argsHtoL.Add("rotation",lowerAngle);
		argsHtoL.Add("easetype",iTween.EaseType.linear);
		argsHtoL.Add("oncomplete","CatRotationComplete");

		// The first leg goes to 210, so lowToHigh starts true to match the alternation in
		// CatRotationComplete.
		iTween.RotateTo(gameObject,argsLtoH);

	}


	/// <summary>
	/// iTween calls this by the exact name in oncomplete, so renaming it stops the sway.
	/// </summary>
	void CatRotationComplete(){

		if(lowToHigh){
			lowToHigh = false;
			iTween.RotateTo(gameObject,argsHtoL);
		}
		else{
			lowToHigh = true;
			iTween.RotateTo(gameObject,argsLtoH);
		}
	}
	
	// Update is called once per frame
	void Update () {

		// Only the frame in which the left button goes down is checked.
		if (!Input.GetMouseButtonDown (0))
			return;

		//Ray for detecting the triggers
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;

		if (!Physics.Raycast (ray, out hit))
			return;
		 
		GameObject recipient = hit.collider.gameObject;


		if (recipient.CompareTag ("Player")) {

		}

	}
}
