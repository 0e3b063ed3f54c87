/*
 * Each frame, grows the shared Variables.cameraDistance by elapsed time toward upperVal while the
 * Player's MovementFactor exceeds 0.01, and shrinks it toward lowerVal otherwise.
 */
using UnityEngine;

public class CameraDistanceController : MonoBehaviour {

	Animator playerAnim;
	public float upperVal;
	public float lowerVal;

	// Use this for initialization
	void Start () {
		playerAnim = GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>();
	}

	void Update() {

		if (playerAnim.GetFloat("MovementFactor") > 0.01f) {
			if(Variables.cameraDistance < upperVal){
				Variables.cameraDistance += Time.deltaTime;
			}
		}
		else{
			if(Variables.cameraDistance > lowerVal){
				Variables.cameraDistance -= Time.deltaTime;
			}
		}
	}
}
