using UnityEngine;


public class AnimationRight : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// Slides to x 0.65 over 2 seconds from wherever the object starts.
	iTween.MoveTo(this.gameObject,iTween.Hash("x",0.65f,"time",2.0f));
		}
}
