/*
 * Shows and hides the hat, the glasses and shoes on all four feet for a cat rig whose bones use
 * Bip01 names. Start first finds every container Transform by its full hierarchy path, then calls
 * showOutfitOnStart. The show and hide methods therefore must not run before Start, or their
 * containers are still null. Global Variables flags decide which kinds of item appear at start,
 * and OutfitManager picks the item for each kind from UserPrefs.catData.
 */
using UnityEngine;

public class FlufflyCatOutfitController : OutfitManager {

	/// <summary>
	/// Paths are relative to this object's transform. If any segment differs from the model's
	/// hierarchy, FindChild returns null and the later MeshRenderer lookups throw.
	/// </summary>
	private const string hatBody = "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head/Hats";
	private const string glassesBody = "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head/Glasses";
	private const string rearLeftShoeBody= "Bip01/Bip01 Pelvis/Bip01 L Thigh/Bip01 L Calf/Bip01 L HorseLink/Bip01 L Foot/ShoesRL";
	private const string rearRightShoeBody= "Bip01/Bip01 Pelvis/Bip01 R Thigh/Bip01 R Calf/Bip01 R HorseLink/Bip01 R Foot/ShoesRR";
	private const string frontLeftShoeBody= "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 L Clavicle/Bip01 L UpperArm/Bip01 L Forearm/Bip01 L Hand/ShoesFL";
	private const string fronRightShoeBody= "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand/ShoesFR";
	
	//common
	
	private Transform hatContainer;
	private Transform glassesContainer;
	
	private Transform rearLeftShoeContainer;
	private Transform rearRightShoeContainer;
	private Transform frontLeftShoeContainer;
	private Transform frontRightShoeContainer;
	
	void Start () 
	{
		// Common	
		hatContainer = this.gameObject.transform.FindChild (hatBody);
		glassesContainer = this.gameObject.transform.FindChild (glassesBody);

		rearLeftShoeContainer = this.gameObject.transform.FindChild (rearLeftShoeBody);
		rearRightShoeContainer = this.gameObject.transform.FindChild (rearRightShoeBody);
		frontLeftShoeContainer = this.gameObject.transform.FindChild (frontLeftShoeBody);
		frontRightShoeContainer = this.gameObject.transform.FindChild (fronRightShoeBody);
		
		showOutfitOnStart ();
		
	}
	
	public void showOutfitOnStart()
	{
		// Hat
		if(Variables.isHatOn)
		{
			showHat (UserPrefs.playerID);
		}
		
		//Glasses
		if(Variables.isGlassesOn)
		{
			showGlasses (UserPrefs.playerID);
		}
		
		//Shoes
		if(Variables.isShoesOn)
		{
			showShoes ();
		}
	}
	
	public void showHat (int index) 
	{
		setHat(hatContainer, index);
		
	}
	
	/// <summary>
	/// Unlike the CuteCat controller there is no -1 check here, so preHat must be a valid index
	/// into the hat names.
	/// </summary>
	public void hideHat (int preHat) 
	{
		resetHat(hatContainer, preHat);
	}
	
	public void showGlasses (int index) 
	{
		setGlasses(glassesContainer, index);
	}
	
	public void hideGlasses (int preGlasses) 
	{
		resetGlasses(glassesContainer, preGlasses);
	}	
	
	public void showShoes ()
	{
		setShoes(rearLeftShoeContainer, rearRightShoeContainer, frontLeftShoeContainer, frontRightShoeContainer);	
	}
	
	public void hideShoes () 
	{
		resetShoes(rearLeftShoeContainer, rearRightShoeContainer, frontLeftShoeContainer, frontRightShoeContainer);
	}	
	
	public void meow () {}
	
}
