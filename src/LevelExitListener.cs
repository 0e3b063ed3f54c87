/*
 * Drives the buttons of a pause panel, where every button carries this script and is told apart by
 * its GameObject name. On Start, each button freezes time, sets Variables.isPaused and pauses
 * through the PauseResume component on the object named "Manager"; only the cancel and restart
 * buttons do extra setup. BtnOnClick restores the time scale and then branches on the name. Resume
 * and cancel destroy the panel tagged "LevelExit" and return to gameplay. Restart reloads the play
 * scene and resets the mission count, and home resets Variables and loads the menu scene.
 */
using UnityEngine;

public class LevelExitListener : MonoBehaviour
{
	private GameObject manager;

    void Start()
    {
        // A time scale of 0 halts time-scaled updates and physics while the panel is open;
        // BtnOnClick sets it back to 1 before any branch runs.
        Time.timeScale = 0;
        manager = GameObject.Find("Manager");
        if (gameObject.name.Equals("btn_Cancel"))
        {
            SubMenuManager.Instance.EnableBackground();
        }
        if (name.Equals("btn_Restart"))
        {
            SoundManager.Instance.MuteMusic();
            AdsManager.Instance.ShowMopubAdOnLevelEnd();
        }
        Variables.isPaused = true;
        manager.GetComponent<PauseResume>().pauseGame();
        if (UserPrefs.isSound)
        {
            SoundManager.Instance.MuteMusic();
        }
    }

    public void BtnOnClick()
    {
        Time.timeScale = 1;
        if (UserPrefs.isSound)
        {
            SoundManager.Instance.UnMuteMusic();
        }
        if (name.Equals("btn_Resume") || name.Equals("btn_Cancel"))
        {
            Variables.isPaused = false;
            Destroy((GameObject.FindWithTag("LevelExit")));
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.GAMEPLAY);
            manager.GetComponent<PauseResume>().resumeGame();

        }
        else if (name.Equals("btn_Restart"))
        {
            AdsManager.Instance.ShowMopubAdOnLevelEnd();
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
            manager.GetComponent<PauseResume>().resumeGame();
            Variables.isPaused = false;
            Destroy((GameObject.FindWithTag("LevelExit")));
            Application.LoadLevel("WolfGame_Play"); 
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.GAMEPLAY);
			setMissionType ();

		}
		else if (name.Equals("btn_Home"))
		{
            AdsManager.Instance.ShowMopubAdOnLevelEnd();
            Variables.isPaused = false;
            Destroy((GameObject.FindWithTag("LevelExit")));
			manager.GetComponent<PauseResume>().resumeGame();
            GameManager.Instance.ChangeState(GameManager.SoundState.NONE);
            Variables.Reset();
			GameObject.FindWithTag("Hud").GetComponent<EventHandler>().StopEverything();
			Application.LoadLevel("MenuScene");
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
        }
	}

	//Set the MissionType for the level to Restart
	private void setMissionType() {
		// Only level one forces its level type here; any other level keeps whatever
		// currentLevelType already holds.
		if(UserPrefs.currentLevel == Constants.LEVEL_ONE) {
			Constants.currentLevelType = Constants.LevelType.SHOUTING_MAN_KILLING;

		}
        // The table row is the episode minus one, since episodes count from 1, while the level is
        // used directly as the column; for example, episode 2 and level 3 read row 1, column 3.
        Variables.currentMissionCount = Constants.totalFoodPerLevel[UserPrefs.currentEpisode-1,UserPrefs.currentLevel];
	}
}
