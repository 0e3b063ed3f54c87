/*
 * Plain data for one cat: its number, an unlocked flag, the current hat, glasses and shoes indices
 * (each starting at -1), and arrays of unlocked items.
 */
using UnityEngine;

public class Cat {
	public int catNo{get; set;}

	public int currHat{ get; set; }
	public int currGlasses{ get; set; }
	public int currShoes{ get; set; }	

	public bool [] unlockedHats = new bool[6];		
	public bool [] unlockedGlasses = new bool[5];		
	public bool [] unlockedShoes = new bool[5];				
		
	public bool catUnlocked{ get; set; }

	public Cat(){
		catNo = 0;
		currHat = -1;
		currGlasses = -1;
		currShoes = -1;
		catUnlocked = false;
	}
}
