/*
 * Keeps in UnitActive the unit the menu is editing, which the shop, choice and texture scripts
 * read. ActiveMain sets 0 and also runs in Awake, so 0 is the start value; Active1 to Active3 set
 * 1 to 3, and each method enables MainLight and records its position marker in nextPoint.
 */
using UnityEngine;
using RAIN.Core;
public class PlayerMenuSelection : MonoBehaviour {

	public int UnitActive ;
	public Light MainLight;
	public Light P1;
	public Light P2;
	public Light P3;

	public Transform MainPos;
	public Transform Pos1;
	public Transform Pos2;
	public Transform Pos3;

	Transform previousPoint;
	Transform nextPoint;

	void Awake()
	{

		ActiveMain ();


	}
	public void Active1()
	{
		
		UnitActive = 1;
		
		
		MainLight.enabled = true;
		nextPoint = Pos1;
	}

	public void Active2()
	{
		
		UnitActive = 2;
		
		
		MainLight.enabled = true;
		nextPoint = Pos2;
	}
	public void Active3()
	{
		
		UnitActive = 3;
		
		
		MainLight.enabled = true;
		nextPoint = Pos3;
	}


	public void ActiveMain()
	{
		
		UnitActive = 0;
	
		
		MainLight.enabled = true;
		nextPoint = MainPos;
	}

	// Update is called once per frame
	void Update () 
	{
		
		
	}

}
