/*
 * Applies the chosen fur and body materials to one of three skinned meshes, with Objects[0], [1]
 * and [2] tied to playerID, Partner1ID and Partner2ID. On Awake, PreSetTexture paints the unit
 * given by UnitId with its saved choice if that choice is unlocked, and otherwise with the entries
 * at index 0. setTexture, called after a menu pick, paints the unit that PlayerMenuSelection marks
 * active with the picked index whether or not it is unlocked.
 */
using UnityEngine;
using RAIN.Core;

public class PlayerTextureHandler : MonoBehaviour
{
	public Material[] body;
	public Material[] fur;

	Material[] ObjectMat;
	public SkinnedMeshRenderer[] Objects;
	SkinnedMeshRenderer renderer;
	public int UnitId ;

	void Awake()
	{

		PreSetTexture ();
	}

	public void setTexture()
	{
		if (FindObjectOfType<PlayerMenuSelection> ().UnitActive == 1) {// Main
			
			renderer = Objects [0];
			// Material slot 0 takes fur and slot 1 takes body, so each renderer needs at least two
			// materials; the edited array only takes effect once it is assigned back to
			// renderer.materials.
			ObjectMat = renderer.materials;
			ObjectMat [0] = fur [UserPrefs.playerID];
			ObjectMat [1] = body [UserPrefs.playerID];

			renderer.materials = ObjectMat;


		}
		if (FindObjectOfType<PlayerMenuSelection> ().UnitActive == 2) { // Partner 1

			renderer = Objects [1];
			ObjectMat = renderer.materials;
			ObjectMat [0] = fur [UserPrefs.Partner1ID];
			ObjectMat [1] = body [UserPrefs.Partner1ID];

			renderer.materials = ObjectMat;

		}
		if (FindObjectOfType<PlayerMenuSelection> ().UnitActive == 3) { // Partner 2
			
			renderer = Objects [2];
			ObjectMat = renderer.materials;
			ObjectMat [0] = fur [UserPrefs.Partner2ID];
			ObjectMat [1] = body [UserPrefs.Partner2ID];

			renderer.materials = ObjectMat;

		}
	}

	public void PreSetTexture()
	{

		// A UnitId outside 1 to 3 paints nothing.
		if (UnitId == 1) {

			// Locked choices fall back to index 0: for example, playerID 2 with
			// playerUnlockArray[2] false shows fur[0] and body[0].
			if (UserPrefs.playerUnlockArray [UserPrefs.playerID] == true) { // Main 
				renderer = Objects [0];
				ObjectMat = renderer.materials;
				ObjectMat [0] = fur [UserPrefs.playerID];
				ObjectMat [1] = body [UserPrefs.playerID];

				renderer.materials = ObjectMat;

			} else {
				renderer = Objects [0];
				ObjectMat = renderer.materials;
				ObjectMat [0] = fur [0];
				ObjectMat [1] = body [0];
				
				renderer.materials = ObjectMat;
			}
		}

		if (UnitId == 2) {

			if (UserPrefs.partner1UnlockArray [UserPrefs.Partner1ID] == true) { // Partner 1
				renderer = Objects [1];
				ObjectMat = renderer.materials;
				ObjectMat [0] = fur [UserPrefs.Partner1ID];
				ObjectMat [1] = body [UserPrefs.Partner1ID];

				renderer.materials = ObjectMat;

			} else {
				renderer = Objects [1];
				ObjectMat = renderer.materials;
				ObjectMat [0] = fur [0];
				ObjectMat [1] = body [0];
				
				renderer.materials = ObjectMat;
			}
		}
		if (UnitId == 3) {

			if (UserPrefs.partner2UnlockArray [UserPrefs.Partner2ID] == true) { // Partner 2
				renderer = Objects [2];
				ObjectMat = renderer.materials;
				ObjectMat [0] = fur [UserPrefs.Partner2ID];
				ObjectMat [1] = body [UserPrefs.Partner2ID];

				renderer.materials = ObjectMat;

			} else {
				renderer = Objects [2];
				ObjectMat = renderer.materials;
				ObjectMat [0] = fur [0];
				ObjectMat [1] = body [0];
				
				renderer.materials = ObjectMat;
			}
		}
	}

}
