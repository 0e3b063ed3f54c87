/*
 * Spins the wheel 100 degrees about its local X axis every frame, so the speed follows frame rate.
 * Only in build index 2 does it use the parent CarMove and stop once StopCar is set.
 */
using UnityEngine;

public class WheelRotate : MonoBehaviour {

    Rigidbody rig;
    CarMove move;

    // Use this for initialization
    void Start () {
        rig = GetComponentInParent<Rigidbody>();

        if(Application.loadedLevel == 2)
        {
            move = GetComponentInParent<CarMove>();
        }
    }
	
	// Update is called once per frame
	void Update () {

        if(move)
        {
            if(move.StopCar == false)
            {
                transform.Rotate(100, 0, 0);
            }
        } 
        else
        {
            transform.Rotate(100, 0, 0);
        }
	}
}
