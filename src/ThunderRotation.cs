/*
 * Keeps a lightning object fixed in place and moves it to the LightningPos marker's pose every 3
 * seconds, starting 3 seconds after Start. setIsThunderActive separately starts or stops a thunder
 * sound that repeats every 4 seconds.
 */
using UnityEngine;

public class ThunderRotation : MonoBehaviour {

	private GameObject player;
	private Vector3 thunder_position;
	private Quaternion thunder_rotation;
	/// <summary>
	/// Set by changeRotation and cleared by the next Update after it copies the marker's pose.
	/// </summary>
	private bool change = false;
	
	private Transform lightning_transform;

    private bool isThunderActive = false;
    private bool isInvoking = false;
	// Use this for initialization
	void Start () {
		player = GameObject.FindWithTag("Player");
		InvokeRepeating("changeRotation", 3, 3);
	
		// The stored pose starts as the object's own pose, so it holds still until the first timer
		// fires at 3 seconds.
		thunder_position = transform.position;
		thunder_rotation = transform.rotation;
		
		lightning_transform = GameObject.FindWithTag("LightningPos").transform;
	}
	
	// Update is called once per frame
	void Update () {
		
		// On a change frame the marker's pose is only stored; the object adopts it on the
		// following frame, one frame later.
		if(!change){
			transform.position = thunder_position;
			transform.rotation = thunder_rotation;
		}else{
			thunder_position = lightning_transform.position;
			thunder_rotation = lightning_transform.rotation;
			
		    change = false;
		}
		
	    
	}
	
	void changeRotation(){
		change = true;
	}

    public void setIsThunderActive(bool isActive)
    {
        isThunderActive = isActive;
        if (isThunderActive)
        {
            // A zero delay plays the first thunder immediately, then every 4 seconds.
            InvokeRepeating("playThunderSound", 0, 4);
            isInvoking = true;

        }
        else
        {
            // Only the sound stops; changeRotation keeps repositioning.
            CancelInvoke("playThunderSound");
            isInvoking = false;
        }
    }
    void playThunderSound() {

        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.THUNDERSOUND);
    }
}
