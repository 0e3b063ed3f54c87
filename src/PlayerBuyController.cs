/*
 * Drives the texture shop panel for the unit that PlayerMenuSelection marks active. Unit 1 uses
 * playerID and playerUnlockArray, units 2 and 3 use the two partner IDs and arrays, and unit 0 has
 * no shop. setButtonsStatus marks each button by its unlock flag, setBuyPanel shows a coin-price
 * prompt only for a still-locked selection, and setTotalCoins shows the coin balance. Start runs
 * all three once, and every value is read from UserPrefs at call time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class PlayerBuyController : MonoBehaviour
{

	// player buttons
	public GameObject[] playerButtons;

	public GameObject buyPanel;

	public Text playerPrice;
	public Text totalCoins;

	// player unlocker dialog message
	public Text playerUnlockText;
	public Image coinsSprite;

	// messages
	string coinsUnlockText;
	string inAppUnlockText = "Do you want to\npurchase\nall textures\nfor 0.99$?";
	// Use this for initialization
	void Start ()
	{
		
		// Built from playerID whatever unit is active; Selction rebuilds it from the relevant ID
		// before the panel shows it.
		coinsUnlockText = "Unlock Texture\nfor\n\t    " + Constants.PLAYER_PRICES[UserPrefs.playerID] + " Coins?";
		setButtonsStatus ();

		setBuyPanel ();

		setTotalCoins ();
	}

	public void setButtonsStatus ()
	{

		// The button at each index shows its first child when that entry is locked and hides it
		// when unlocked, so playerButtons needs at least as many entries as the unlock array; unit
		// 0 changes nothing.
		if (FindObjectOfType<PlayerMenuSelection> ().UnitActive == 1) {
			for (int i = 0; i < UserPrefs.playerUnlockArray.Length; i++) {
				if (UserPrefs.playerUnlockArray [i] == true) {
					playerButtons [i].transform.GetChild (0).gameObject.SetActive (false);
				} else {
					playerButtons [i].transform.GetChild (0).gameObject.SetActive (true);
				}
			}
		}


		if (FindObjectOfType<PlayerMenuSelection> ().UnitActive == 2) {
			for (int i = 0; i < UserPrefs.partner1UnlockArray.Length; i++) {
				if (UserPrefs.partner1UnlockArray [i] == true) {
					playerButtons [i].transform.GetChild (0).gameObject.SetActive (false);
				} else {
					playerButtons [i].transform.GetChild (0).gameObject.SetActive (true);
				}
			}
		}
		if (FindObjectOfType<PlayerMenuSelection> ().UnitActive == 3) {
			for (int i = 0; i < UserPrefs.partner2UnlockArray.Length; i++) {
				if (UserPrefs.partner2UnlockArray [i] == true) {
					playerButtons [i].transform.GetChild (0).gameObject.SetActive (false);
				} else {
					playerButtons [i].transform.GetChild (0).gameObject.SetActive (true);
				}
			}
		}
	}

	public void setBuyPanel ()
	{
		if (FindObjectOfType<PlayerMenuSelection> ().UnitActive == 0) {
			
			Selction (UserPrefs.playerID);
		}
		if (FindObjectOfType<PlayerMenuSelection> ().UnitActive == 1) {
			Selction (UserPrefs.playerID);
		} else if (FindObjectOfType<PlayerMenuSelection> ().UnitActive == 2) {
			Selction (UserPrefs.Partner1ID);
		} else if (FindObjectOfType<PlayerMenuSelection> ().UnitActive == 3) {
			Selction (UserPrefs.Partner2ID);
		}
	}

	private void Selction (int ID)
	{

		// The unit-0 selection, or an already unlocked selection, closes the panel and returns
		// before any text is built.
		if (FindObjectOfType<PlayerMenuSelection> ().UnitActive == 0) {// Main Player
			buyPanel.SetActive (false);
			return;
		} else if (FindObjectOfType<PlayerMenuSelection> ().UnitActive == 1 && UserPrefs.playerUnlockArray [ID] == true) {
			buyPanel.SetActive (false);
			return;
		} else if (FindObjectOfType<PlayerMenuSelection> ().UnitActive == 2 && UserPrefs.partner1UnlockArray [ID] == true) {
			buyPanel.SetActive (false);
			return;
		} else if (FindObjectOfType<PlayerMenuSelection> ().UnitActive == 3 && UserPrefs.partner2UnlockArray [ID] == true) {
			buyPanel.SetActive (false);
			return;
		} else {
			// Only IDs 0 to 2 open the panel; a locked ID outside that range leaves the panel as
			// it was. ID 0 alone hides the coin image.
			if (ID == 1) {
				coinsUnlockText = "Unlock Texture\nfor\n\t    " + Constants.PLAYER_PRICES [ID] + " Coins?";

				buyPanel.SetActive (true);
				playerUnlockText.text = coinsUnlockText;

				coinsSprite.enabled = true;
			}
			if (ID == 2) {
				coinsUnlockText = "Unlock Texture\nfor\n\t    " + Constants.PLAYER_PRICES [ID] + " Coins?";

				buyPanel.SetActive (true);
				playerUnlockText.text = coinsUnlockText;

				coinsSprite.enabled = true;
			}
			if (ID == 0) {

				coinsUnlockText = "Unlock Texture\nfor\n\t    " + Constants.PLAYER_PRICES [ID] + " Coins?";

				buyPanel.SetActive (true);
				playerUnlockText.text = coinsUnlockText;

				coinsSprite.enabled = false;
			}

		}
	}

	public void setTotalCoins ()
	{
		totalCoins.text = UserPrefs.totalCoins.ToString ();
	}

}
