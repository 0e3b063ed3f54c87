/*
 * Runs the level-fail panel. Start logs a failure event, mutes music except effects when sound is
 * on and pauses play through the Manager object's PauseResume. Home, Retry, Skip and Close each
 * unmute, resume and reset Time.timeScale before acting; Home and Retry also request an
 * end-of-level ad. Skip goes through ShowSkipMenu. Depending on unlock flags and the coin total,
 * that method moves to an unlocked next level, returns to the menu, or opens the skip or
 * out-of-coins state.
 */
using UnityEngine;

public class LevelFailListener : MonoBehaviour
{
    /// <summary>
    /// Filled in Start; every handler depends on it.
    /// </summary>
    private GameObject manager;
    // Use this for initialization
    void Start()
    {
        manager = GameObject.Find("Manager");
        GAManager.Instance.LogDesignEvent("GamePlay:LevelFailed" + UserPrefs.currentLevel);
        if (UserPrefs.isSound)
        {
            SoundManager.Instance.muteMusicExceptEffectSource();
        }
        manager.GetComponent<PauseResume>().pauseGame();

    }

    public void onHomeBtnClick()
    {

        if (UserPrefs.isSound)
        {
            SoundManager.Instance.UnMuteMusic();
        }

        manager.GetComponent<PauseResume>().resumeGame();

        Time.timeScale = 1;

        AdsManager.Instance.ShowMopubAdOnLevelEnd();

        // Removes the panel object by its LevelFail tag before the state change.
        Destroy(GameObject.FindWithTag("LevelFail"));
        GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
        Application.LoadLevel("MenuScene");
    }

    public void onRetryBtnClick()
    {

        if (UserPrefs.isSound)
        {
            SoundManager.Instance.UnMuteMusic();
        }

        manager.GetComponent<PauseResume>().resumeGame();
        Time.timeScale = 1;
        AdsManager.Instance.ShowMopubAdOnLevelEnd();
        Destroy(GameObject.FindWithTag("LevelFail"));
        // The object tagged Hud is destroyed as well before the level reloads.
        Destroy(GameObject.FindWithTag("Hud"));
        setMissionType();

        GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LOADING);
        StartCoroutine(MenuManager.Instance.LoadScene(1.0f));
    }

    public void onSkipBtnClick()
    {

        if (UserPrefs.isSound)
        {
            SoundManager.Instance.UnMuteMusic();
        }

        manager.GetComponent<PauseResume>().resumeGame();
        Time.timeScale = 1;
        ShowSkipMenu();
    }

    public void onCloseBtnClick()
    {
       
        if (UserPrefs.isSound)
        {
            SoundManager.Instance.UnMuteMusic();
        }

        // Close only dismisses the panel and resumes, with no ad and no scene change.
        Time.timeScale = 1;
        manager.GetComponent<PauseResume>().resumeGame();
        Destroy(GameObject.FindWithTag("LevelFail"));
    }

    /// <summary>
    /// There are three cases by currentLevel + 1. Past the episode's end, LEVELSKIP opens if a
    /// later episode exists and is still locked; otherwise play returns to MenuScene. Within the
    /// current episode's unlocked range, the next level plays for free: level 3 with the entry at 4
    /// gives 4 &lt;= 4, so NextLevel runs. Otherwise the panel is removed, and the player goes to
    /// LEVELSKIP when totalCoins reaches COINS_TO_SKIP_LEVEL, or to OUTOFCOINS if not.
    /// </summary>
    private void ShowSkipMenu()
    {
        if (UserPrefs.currentLevel + 1 > Constants.levelsPerEpisode)
        {
			if (UserPrefs.currentEpisode < UserPrefs.unlockLevelsArrays.Length && !UserPrefs.episodeUnlockArray[UserPrefs.currentEpisode]) {
                GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELSKIP);
			}
			else {
            	GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
            	Application.LoadLevel ("MenuScene");
			}
        }
		else if (UserPrefs.currentLevel + 1 <= UserPrefs.unlockLevelsArrays[(UserPrefs.currentEpisode-1)]) {
            NextLevel();
        }

        else
        {
        	Destroy(GameObject.FindGameObjectWithTag("LevelFail"));
            if(UserPrefs.totalCoins >=Constants.COINS_TO_SKIP_LEVEL){
                GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELSKIP);
            }else{
                GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.OUTOFCOINS);
            }
        }
    }

    /// <summary>
    /// At the episode boundary the following episode is unlocked, currentEpisode advances,
    /// currentLevel is set to LEVEL_ONE and saved, and LevelOfNextEp takes over. Otherwise the
    /// level rises by one without a cap or a save, and setMissionType reads the new value.
    /// </summary>
    private void NextLevel()
    {
		if (UserPrefs.currentLevel + 1 >= Constants.levelsPerEpisode) {
			if (UserPrefs.currentEpisode < UserPrefs.unlockLevelsArrays.Length) {
				UserPrefs.episodeUnlockArray[UserPrefs.currentEpisode] = true;

				UserPrefs.currentEpisode++;
				UserPrefs.currentLevel = Constants.LEVEL_ONE;

				UserPrefs.Save ();

				LevelOfNextEp ();
			} else {
				GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
				Application.LoadLevel ("MenuScene");
			}
		}

		else {
			UserPrefs.currentLevel++;
			setMissionType ();
			GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.GAMEPLAY);
			StartCoroutine (MenuManager.Instance.LoadScene (0.0f));
		}
        
    }

    private void LevelOfNextEp()
    {

		// Adds one to whatever NextLevel left, which is LEVEL_ONE on the only path shown, before
		// choosing the vehicle menu or gameplay.
		UserPrefs.currentLevel++;

        if (MenuManager.Instance.isVehicleMenuPresent)
        {
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.VEHICLESELECTIONMENU);
            Application.LoadLevel("MenuScene");
        }
        else
        {
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.GAMEPLAY);
            StartCoroutine(MenuManager.Instance.LoadScene(0.0f));
        }
    }

    /// <summary>
    /// Once currentLevel reaches levelsPerEpisode and a following episode exists, this marks it
    /// unlocked, sets the current episode's counter to 6 and the next one's to 1, then saves.
    /// </summary>
    private void UnlockNextEpisode()
    {
        if (UserPrefs.currentLevel >= Constants.levelsPerEpisode)
        {
            Debug.Log("Next Episode Unlocked");
			if (UserPrefs.currentEpisode < UserPrefs.unlockLevelsArrays.Length)
            {
                UserPrefs.episodeUnlockArray[UserPrefs.currentEpisode] = true;
				UserPrefs.unlockLevelsArrays [UserPrefs.currentEpisode - 1] = 6;
                UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode] = 1;
				UserPrefs.Save();
            }
        }
    }

    /// <summary>
    /// Level one forces SHOUTING_MAN_KILLING. The mission count is indexed by zero-based episode
    /// and the already updated currentLevel.
    /// </summary>
    private void setMissionType()
    {
        if (UserPrefs.currentLevel == Constants.LEVEL_ONE)
        {
            Constants.currentLevelType = Constants.LevelType.SHOUTING_MAN_KILLING;
        }
		Variables.currentMissionCount = Constants.totalFoodPerLevel[UserPrefs.currentEpisode-1,UserPrefs.currentLevel];
    }

}
