/*
 * Plays the main camera's AudioSource when a "Car" collider enters this trigger, if it is not
 * already playing, the mission count is above zero, sound is on and the static gamePaused is
 * false. Any trigger entry stops the sound while paused or at zero missions.
 */
using UnityEngine;

public class HornAlert : MonoBehaviour {

    AudioSource source;
	public static bool gamePaused = false;
    // Use this for initialization
    void Start () {
        source = Camera.main.GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {
	    
	}

    void OnTriggerEnter(Collider collide)
    {
        if (collide.gameObject.CompareTag("Car") && source.isPlaying == false)
        {
            if(Variables.currentMissionCount > 0)
            {
                if(UserPrefs.isSound)
                {
                    {
						if (!gamePaused) {
							source.Play ();
						}
                    }
                }
            }
        }
		if (gamePaused)
        {
            source.Stop();
        }

        if(Variables.currentMissionCount == 0)
        {
            source.Stop();
        }
    }
}
