/*
 * Uses the same outfit flow as the Bip01 cat, but for a Bip001 rig with an extra spine and neck
 * bone, and for hat and glasses only. Start finds both containers by path before showOutfitOnStart
 * applies the items that Variables.isHatOn and Variables.isGlassesOn allow.
 */
using UnityEngine;

public class NormalCatOutfitController : OutfitManager {
	
	private const string hatBody = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 Neck1/Bip001 Head/Hats";
	private const string glassesBody = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 Neck1/Bip001 Head/Glasses";
	
	//common
	
	private Transform hatContainer;
	private Transform glassesContainer;
	
	
	void Start () 
	{
		// Common	

		hatContainer = this.transform.FindChild (hatBody);
		glassesContainer = this.transform.FindChild (glassesBody);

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
	}
	
	public void showHat (int index) 
	{
		setHat(hatContainer, index);
	}
	
	public void hideHat (int preHat) 
	{
		// preHat must be a valid hat index, since -1 is not filtered out here.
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

}
