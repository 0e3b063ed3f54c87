/*
 * Base component that turns outfit items on and off by enabling the MeshRenderer of named children
 * inside the container Transforms each cat controller passes in. Item indices come from
 * UserPrefs.catData and map to child names through the fixed arrays below. A currHat, currGlasses
 * or currShoes of -1 means nothing is worn: setHat, setGlasses and setShoes skip it. The current*
 * fields are overwritten by every lookup, so they hold the last item found.
 */
using UnityEngine;

public class OutfitManager : MonoBehaviour {

	// common for all types of cats
	private Transform currentHat;
	private Transform currentGlasses;
	private Transform currentRLShoe;
	private Transform currentRRShoe;
	private Transform currentFLShoe;
	private Transform currentFRShoe;
	/// <summary>
	/// Each array has five names at matching positions, so index 2 selects Hat3, Glasses3 and the
	/// Leather shoe on every foot.
	/// </summary>
	private readonly string[] hatArray = {"Hat1", "Hat2", "Hat3", "Hat4", "Hat5"};	
	private readonly string[] glassesArray = {"Glasses1", "Glasses2", "Glasses3", "Glasses4", "Glasses5"};
	private readonly string[] shoesRLArray = {"CanvasRL", "CloneRL", "LeatherRL", "MozaRL", "SantaRL"};
	private readonly string[] shoesRRArray = {"CanvasRR", "CloneRR", "LeatherRR", "MozaRR", "SantaRR"};
	private readonly string[] shoesFLArray = {"CanvasFL", "CloneFL", "LeatherFL", "MozaFL", "SantaFL"};
	private readonly string[] shoesFRArray = {"CanvasFR", "CloneFR", "LeatherFR", "MozaFR", "SantaFR"};

	// Set hat
	public void setHat(Transform hatContainer, int indexOfPlayer)
	{
		// The range check reads the active player's currHat, while the lookup reads
		// indexOfPlayer's. The two match when the caller passes UserPrefs.playerID, as each
		// showOutfitOnStart does.
		if(UserPrefs.catData[UserPrefs.playerID].currHat> -1 && UserPrefs.catData[UserPrefs.playerID].currHat < Variables.totalHats)
		{
			currentHat = hatContainer.FindChild(hatArray[UserPrefs.catData[indexOfPlayer].currHat]);
			currentHat.GetComponent<MeshRenderer>().enabled = true;

		}
		
	}	

	public void resetHat(Transform hatContainer, int preHat)
	{
		// Allowing -1 lets a hat be hidden after the current one was cleared. The child hidden is
		// chosen by preHat, not by currHat.
		if(UserPrefs.catData[UserPrefs.playerID].currHat> -2 && UserPrefs.catData[UserPrefs.playerID].currHat < Variables.totalHats)
		{
			currentHat = hatContainer.FindChild(hatArray[preHat]);
			currentHat.GetComponent<MeshRenderer>().enabled = false;					
		}	
	}

	// Set Glasses
	public void setGlasses(Transform glassesContainer, int indexOfPlayer)
	{
		if(UserPrefs.catData[UserPrefs.playerID].currGlasses > -1 && UserPrefs.catData[UserPrefs.playerID].currGlasses < Variables.totalGlasses)
		{
			currentGlasses = glassesContainer.FindChild(glassesArray[UserPrefs.catData[indexOfPlayer].currGlasses]);
			
			// Glasses1 carries its own renderer, while the other glasses keep their renderers on
			// children. For example, currGlasses 3 enables every child renderer of Glasses4.
			if(UserPrefs.catData[indexOfPlayer].currGlasses!=0) 
			{
				for(int i=0;i<currentGlasses.childCount;i++) {currentGlasses.GetChild(i).GetComponent<MeshRenderer>().enabled=true;}
			}
			else {currentGlasses.GetComponent<MeshRenderer> ().enabled = true;}				
		}		
	}

	// Reset Glasses
	public void resetGlasses(Transform glassesContainer, int preGlasses)
	{
		if(UserPrefs.catData[UserPrefs.playerID].currGlasses > -2 && UserPrefs.catData[UserPrefs.playerID].currGlasses < Variables.totalGlasses)
		{

			currentGlasses = glassesContainer.FindChild(glassesArray[preGlasses]);

			if(preGlasses!=0) 
			{
				for(int i=0;i<currentGlasses.childCount;i++) {currentGlasses.GetChild(i).GetComponent<MeshRenderer>().enabled=false;}
			}
			else {currentGlasses.GetComponent<MeshRenderer> ().enabled = false;}			
		}		
	}

	public void setHair ( Transform hairContainer, int index)
	{
		// The check reads currShoes and allows -1. index then goes straight to HairTextureHandler,
		// which picks the texture.
		if(UserPrefs.catData[UserPrefs.playerID].currShoes > -2 && UserPrefs.catData[UserPrefs.playerID].currShoes < Variables.totalShoes)
		{
			hairContainer.GetComponent<HairTextureHandler>().setHairTexture(index);
		}
	}

	public void setShoes(Transform rearLeftShoeContainer, Transform rearRightShoeContainer,
	                     Transform frontLeftShoeContainer, Transform frontRightShoeContainer)
	{
		if(UserPrefs.catData[UserPrefs.playerID].currShoes > -1 && UserPrefs.catData[UserPrefs.playerID].currShoes < Variables.totalShoes)
		{
			// One index picks the matching model on all four feet: currShoes 1 gives CloneRL,
			// CloneRR, CloneFL and CloneFR.
			currentRLShoe = rearLeftShoeContainer.FindChild(shoesRLArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
			currentRRShoe = rearRightShoeContainer.FindChild(shoesRRArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
			currentFLShoe = frontLeftShoeContainer.FindChild(shoesFLArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
			currentFRShoe = frontRightShoeContainer.FindChild(shoesFRArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
			
			currentRLShoe.GetComponent<MeshRenderer>().enabled = true;
			currentRRShoe.GetComponent<MeshRenderer>().enabled = true;
			currentFLShoe.GetComponent<MeshRenderer>().enabled = true;
			currentFRShoe.GetComponent<MeshRenderer>().enabled = true;

		}		

	}

	public void resetShoes(Transform rearLeftShoeContainer, Transform rearRightShoeContainer,
	                     Transform frontLeftShoeContainer, Transform frontRightShoeContainer)
	{
		// Hides the shoes named by the current currShoes, so it must run before currShoes changes
		// or becomes -1; otherwise it hides a different set or nothing.
		if(UserPrefs.catData[UserPrefs.playerID].currShoes > -1 && UserPrefs.catData[UserPrefs.playerID].currShoes < Variables.totalShoes)

		{
			currentRLShoe = rearLeftShoeContainer.FindChild(shoesRLArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
			currentRRShoe = rearRightShoeContainer.FindChild(shoesRRArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
			currentFLShoe = frontLeftShoeContainer.FindChild(shoesFLArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
			currentFRShoe = frontRightShoeContainer.FindChild(shoesFRArray[UserPrefs.catData[UserPrefs.playerID].currShoes]);
			
			currentRLShoe.GetComponent<MeshRenderer>().enabled = false;
			currentRRShoe.GetComponent<MeshRenderer>().enabled = false;
			currentFLShoe.GetComponent<MeshRenderer>().enabled = false;
			currentFRShoe.GetComponent<MeshRenderer>().enabled = false;
		
		}

	}
	

	
	public void resetOutfit ()
	{
		// Marks nothing as worn. After this, setHat, setGlasses, setShoes and resetShoes do
		// nothing, while resetHat and resetGlasses still act on their preHat or preGlasses
		// argument.
		UserPrefs.catData[UserPrefs.playerID].currHat = -1;
		UserPrefs.catData[UserPrefs.playerID].currGlasses = -1;
		UserPrefs.catData[UserPrefs.playerID].currShoes = -1;
	}

	// Hide At game over/Exit
	public void hideOutfit (int index, Transform hatContainer, Transform glassesContainer, Transform hairContainer)
	{
		// The loop bound comes from hatArray and the same i indexes glassesArray, so both arrays
		// must have the same length. The null checks skip names that a given rig lacks.
		for (int i=0; i<hatArray.Length; i++) 
		{
			currentHat = hatContainer.FindChild(hatArray[i]);
			currentGlasses = glassesContainer.FindChild(glassesArray[i]);


			if(currentHat!=null)
			{
				currentHat.GetComponent<MeshRenderer>().enabled = false;
			}

			if(currentGlasses!=null)
			{
				if(i!=0) //check glasses 
				{
					for(int j=0;j<currentGlasses.childCount;j++) {currentGlasses.GetChild(j).GetComponent<MeshRenderer>().enabled=false;}
				}
				else {currentGlasses.GetComponent<MeshRenderer> ().enabled = false;}
			}
		}

		// Clears the saved shoes for that player, then reapplies the hair texture with the same
		// index.
		UserPrefs.catData[index].currShoes = -1;
		hairContainer.GetComponent<HairTextureHandler>().setHairTexture (index);  
	}

	// Hide Out in game
	public void hideOutfitNormal ()
	{
		// Hides only the hat and glasses the most recent lookup stored. If nothing has been looked
		// up yet, both are null and skipped.
		if(currentHat!=null)
		{
			currentHat.GetComponent<MeshRenderer>().enabled = false;
		}
		
		if(currentGlasses!=null)
		{
			currentGlasses.GetComponent<MeshRenderer> ().enabled = false;
		}
		
	}

	public void meow() {}
}
