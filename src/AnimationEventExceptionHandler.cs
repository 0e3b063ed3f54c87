/*
 * Gives the swim-stroke animation events empty receiver methods, so they do nothing.
 */
using UnityEngine;

public class AnimationEventExceptionHandler : MonoBehaviour {

	public void endSwimStroke() {
		
	}
	
	public void startSwimStroke() {
		
	}
}
