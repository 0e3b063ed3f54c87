/*
 * Handles a tap on a texture button in the menu. It plays the click sound, stores the tapped index
 * in the ID slot of the unit that PlayerMenuSelection marks active, repaints that unit through
 * PlayerTextureHandler and refreshes the buy panel. Start loads UserPrefs first, so the IDs and
 * arrays hold saved values before any click.
 */
using UnityEngine;
using RAIN.Core;

public class PlayerChoiceHandler : MonoBehaviour
{
	GameObject playerContainer ;
	GameObject[] players ;

    public PlayerBuyController buyController;
    PlayerTextureHandler textureHandler;

	void Start()
	{
		UserPrefs.Load ();
		this.GetComponent<Canvas> ().renderMode = RenderMode.ScreenSpaceCamera;
		this.GetComponent<Canvas> ().worldCamera = Camera.main;

		players = new GameObject[UserPrefs.playerUnlockArray.Length];
		playerContainer = GameObject.Find ("MenuPlayers");

		players[0] = playerContainer.transform.GetChild (0).gameObject;

		buyController = this.GetComponent<PlayerBuyController> ();
		textureHandler = FindObjectOfType< PlayerTextureHandler> ();

	}
		
	// player is choose from menu
	public void onBtnClick(int playerNum)
	{
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND);

		// With unit 0 active no ID is stored, but the texture and panel are still refreshed.
		if (FindObjectOfType<PlayerMenuSelection> ().UnitActive == 1) {
			UserPrefs.playerID = playerNum;
		}
		if (FindObjectOfType<PlayerMenuSelection> ().UnitActive == 2) {
			UserPrefs.Partner1ID = playerNum;
		}
		if (FindObjectOfType<PlayerMenuSelection> ().UnitActive == 3) {
			UserPrefs.Partner2ID = playerNum;
		}
		setPlayerOnScreen ();
       
        buyController.setBuyPanel();
    }


	public void setPlayerOnScreen()
	{
		textureHandler.setTexture ();
       
    }
}
