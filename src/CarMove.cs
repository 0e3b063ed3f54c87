/*
 * Moves the car along waypoints taken from PointsParent's children in child order, keeping its own
 * height. Each trigger contact with a "Waypoint" object advances to the next one; past the last it
 * sets StopCar and disables every WheelRotate below it. Touching the Player vibrates the handheld
 * and stops the wheels too.
 */
using UnityEngine;

public class CarMove : MonoBehaviour {
	GameObject[] Points; //this is the points parent
	public GameObject PointsParent;
	//!location: assign an empty gameobject
	Vector3 TargetPosition;
	[HideInInspector]
	public bool StopCar;
	/// <summary>
	/// Starting waypoint; Awake reads Points[index], so PointsParent needs more than index
	/// children.
	/// </summary>
	public int index; //do not touch
	// Use this for initialization
	void Awake (){
		GetPoints ();
        // Only X and Z come from the waypoint, so the car never climbs or drops toward it.
        TargetPosition = new Vector3(Points[index].transform.position.x, transform.position.y, Points[index].transform.position.z);
	}

	void GetPoints()
	{
				Points = new GameObject[PointsParent.transform.childCount];
                for (int i = 0; i < PointsParent.transform.childCount; i++)
                {
                    //Get the points and keeping in an array for refrencing
                    Points[i] = PointsParent.transform.GetChild(i).gameObject;
				}
	}

	void Start () {
		//Assigned target on awake
	}

	void Update () {
     
        if (StopCar == false)
        {
            // 10 units per second; at 60 fps that is about 0.17 units a frame.
            transform.position = Vector3.MoveTowards(transform.position, TargetPosition, Time.deltaTime * 10f);
        }}

	//Assigning next destination
	void AssignTarget()
	{
		index++;
        // With 3 points, reaching the third raises index to 3 and stops the car; the target is
        // left unchanged.
        if (index >= Points.Length)
        {
            StopCar = true;
            //As its going nowhere then stopping the wheels
            WheelRotate[] wheels = gameObject.GetComponentsInChildren<WheelRotate>();
            foreach (WheelRotate go in wheels)
            {
                go.enabled = false;
            }
        }
        if (index < Points.Length)
        {
            TargetPosition = new Vector3(Points[index].transform.position.x, transform.position.y, Points[index].transform.position.z);
        }
    }

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.CompareTag ("Waypoint")) {
			AssignTarget ();
		}
	}




	public void stopWheels()
	{
		
		WheelRotate[] wheels = gameObject.GetComponentsInChildren<WheelRotate>();
		foreach (WheelRotate go in wheels)
		{
			go.enabled = false;
		}
	}

	void OnCollisionEnter(Collision collide)
	{
		// Only the wheel scripts are disabled here; StopCar is not set.
		if (collide.gameObject.CompareTag ("Player")) {
			{
				Debug.Log ("System is Detecting Vibration");
				Handheld.Vibrate ();
			}

			WheelRotate[] wheels = gameObject.GetComponentsInChildren<WheelRotate>();
			foreach (WheelRotate go in wheels)
            {
                go.enabled = false;
            }

		}
	}
}
