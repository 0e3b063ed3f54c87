/*
 * Shows the player's saved hat, glasses and hair on a cat whose containers are public fields set
 * in the editor, not found by path. On Start it calls showOutfitOnStart, which passes
 * UserPrefs.playerID to each show method. Each show method forwards to an OutfitManager helper
 * that reads the current item index from UserPrefs.catData.
 */
using UnityEngine;
public class CuteCatOutfitController : OutfitManager {
	
	public Transform hatContainer;
	public Transform glassesContainer;
	public Transform hairContainer;
	
	private Transform rearLeftShoeContainer;
	private Transform rearRightShoeContainer;
	private Transform frontLeftShoeContainer;
	private Transform frontRightShoeContainer;
	
	void Start () 
	{
		showOutfitOnStart ();
		
	}
	
	public void showOutfitOnStart()
	{
		// Hat
		if(name=="MainMenuMermaid")
		{
			if (UserPrefs.catData[UserPrefs.playerID].unlockedHats[UserPrefs.playerID])
				showHat (UserPrefs.playerID);
		}
		else
		{
			showHat (UserPrefs.playerID);
		}
		
		//Glasses
		if (name == "MainMenuMermaid")
		{
			if (UserPrefs.catData[UserPrefs.playerID].unlockedGlasses[UserPrefs.playerID])
				showGlasses (UserPrefs.playerID);
		}
		else
		{
			showGlasses (UserPrefs.playerID);			
		}

		//Shoes and hair
		if (name == "MainMenuMermaid")
		{
			if(UserPrefs.catData[UserPrefs.playerID].unlockedShoes[UserPrefs.playerID])
				showHair (UserPrefs.playerID);
		}
		else
		{
			showHair (UserPrefs.playerID);
		}
	}
	
	public void hideOutfit(int index)
	{
		hideOutfit(index, hatContainer, glassesContainer, hairContainer);
	}
	public void showHat (int index) 
	{
		setHat(hatContainer, index);

	}
	
	public void hideHat (int preHat) 
	{
		// -1 means there was no previous hat, so returning here keeps resetHat from indexing
		// hatArray with -1.
		if(preHat==-1)
			return;
		resetHat(hatContainer, preHat);
		
	}

	public void showHair (int index) 
	{
		setHair(hairContainer, index);
	}
	public void showGlasses (int index) 
	{
		setGlasses(glassesContainer, index);
	}
	
	public void hideGlasses (int preGlasses) 
	{
		if(preGlasses==-1)
			return;
		resetGlasses(glassesContainer, preGlasses);
	}	

	public void showShoes () 
	{
	}

	public void hideShoes () 
	{
	}
}
