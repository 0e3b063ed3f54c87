/*
 * Tweens the object on Start from y 1 to its current position over two seconds, unless it is named
 * AnimalDescriptionPanel. CloseAnimate tweens y to 3.
 */
using UnityEngine;

public class AnimationDown : MonoBehaviour {

	// Use this for initialization
	void Start () {
        if (this.gameObject.name != "AnimalDescriptionPanel") {
            this.OpenAnimate();
        }
	}
	
    public void OpenAnimate() {
        iTween.MoveFrom(this.gameObject,iTween.Hash("y",1f,"time",2.0f));
        
    }
    public void CloseAnimate() {
        iTween.MoveTo(this.gameObject,iTween.Hash("y",3f,"time",2.0f));
    }
}
