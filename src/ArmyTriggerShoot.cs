/*
 * Moves an army unit toward the player while the player stays in its trigger, and asks the linked
 * gun's truck shooting controller to fire on every physics step of that stay.
 */
using UnityEngine;

public class ArmyTriggerShoot : MonoBehaviour {
	public GameObject gun;
	bool isMove=false;
	// Use this for initialization
	void Start () {
		isMove = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(isMove == true)
		{
			this.gameObject.transform.LookAt(GameObject.FindGameObjectWithTag("Player").transform);
			this.gameObject.transform.Translate(Vector3.forward*0.15f);
		}
	
	}

	void OnTriggerEnter(Collider obj)
	{
		
	}

	void OnTriggerStay(Collider obj)
	{
		if(obj.gameObject.tag.Equals("Player"))
		{
			if(gun!=null)
			gun.gameObject.GetComponent<ArmyTruckShootingController>().fire();

			// The unit only advances while more than 10 units away; closer, it stops and keeps
			// firing.
			if(Vector3.Distance(GameObject.FindGameObjectWithTag("Player").transform.position, this.gameObject.transform.position)> 10){
				isMove = true;
			}else{
				isMove = false;
			}
		}
	}

	void OnTriggerExit(Collider obj)
	{
		isMove = false;
	}
}
