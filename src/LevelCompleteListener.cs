/*
 * Runs the level-complete panel. Start stops the tagged player's movement animation and may raise
 * the current episode's unlock counter before saving. It also logs a design event, pauses play
 * through the Manager object's PauseResume, and mutes music except effects when sound is on. Each
 * button handler then resumes, sets Time.timeScale back to 1 and hands control to GameManager
 * before a scene load; Home, Retry and Next also request an end-of-level ad. Start must run before
 * any handler, because the handlers reach PauseResume through the manager field it fills.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelCompleteListener : MonoBehaviour
{
    /// <summary>
    /// Filled by name in Start, so the scene must contain an object named Manager before any button
    /// is clicked.
    /// </summary>
    private GameObject manager;
    /// <summary>
    /// On the last level Start hides and disables this button and moves Home and Retry.
    /// </summary>
    public Button btnNext;
    public Button btn_Home;
    public Button btn_retry;

    // Use this for initialization
    void Start()
    {
        // Zeroes the MovementFactor parameter on the Animator of the object tagged Player while
        // the panel is up.
        GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().SetFloat("MovementFactor", 0.0f);

        manager = GameObject.Find("Manager");
        // Unlocks one more level only when the finished level is the highest unlocked one.
        // Replaying an earlier level unlocks nothing. Example: currentLevel 4 with the episode's entry
        // at 5 raises it to 6.
        if (UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode-1] == UserPrefs.currentLevel + 1)
        {
            // Caps the counter: finishing LEVEL_EIGHTEEN leaves the episode's entry unchanged.
            if (UserPrefs.currentLevel < Constants.LEVEL_EIGHTEEN)
            {
                UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode-1] = UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode-1] + 1;
            }
        }

        // Saves whether or not the counter changed.
        UserPrefs.Save();

        // The event name ends in the level number, for example GamePlay:LevelComplete4.
        GAManager.Instance.LogDesignEvent("GamePlay:LevelComplete" + UserPrefs.currentLevel);

        manager.GetComponent<PauseResume>().pauseGame();

        // There is no next level after the last, so Next is hidden and Home and Retry are moved to
        // fill the row.
        if (UserPrefs.currentLevel == Constants.LEVEL_EIGHTEEN)
        {
            btnNext.GetComponent<Image>().enabled = false;
            btnNext.interactable = false;
            btn_Home.GetComponent<RectTransform>().anchoredPosition = new Vector2(-61, -163);
            btn_retry.GetComponent<RectTransform>().anchoredPosition = new Vector2(86, -163);

        }

        // Home, Retry and Close undo this with UnMuteMusic under the same isSound check.
        if (UserPrefs.isSound)
        {
            SoundManager.Instance.muteMusicExceptEffectSource();
        }
    }

    public void onHomeBtnClick()
    {

        if (UserPrefs.isSound)
        {
            SoundManager.Instance.UnMuteMusic();
        }

        manager.GetComponent<PauseResume>().resumeGame();

        // Time.timeScale is restored to 1 so the next scene does not start with time stopped.
        Time.timeScale = 1;
        AdsManager.Instance.ShowMopubAdOnLevelEnd();
        GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
        
        Application.LoadLevel("MenuScene");

    }

    public void onRetryBtnClick()
    {
        // Requires a Radar component somewhere in the scene.
        FindObjectOfType<Radar>().enabled = false;
        if (UserPrefs.isSound)
        {
            SoundManager.Instance.UnMuteMusic();
        }

        // The Loading prefab is instantiated from Resources before the load coroutine starts.
        Instantiate(Resources.Load("uGUIMenus/Loading"));

        manager.GetComponent<PauseResume>().resumeGame();
        Time.timeScale = 1;
        AdsManager.Instance.ShowMopubAdOnLevelEnd();
        // Recomputes the mission count for the same level before it reloads.
        setMissionType();

        GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LOADING);
        // The coroutine runs on this component with 1.0 as its argument; NextLevel passes 0.0.
        StartCoroutine(MenuManager.Instance.LoadScene(1.0f));
    }

    public void onNextBtnClick()
    {
        manager.GetComponent<PauseResume>().resumeGame();
        Time.timeScale = 1;
        AdsManager.Instance.ShowMopubAdOnLevelEnd();
       
        Instantiate(Resources.Load("uGUIMenus/Loading"));

        FindObjectOfType<Radar>().enabled = false;

        NextLevel();
    }

    public void onCloseBtnClick()
    {
        if (UserPrefs.isSound)
        {
            SoundManager.Instance.UnMuteMusic();
        }
		manager.GetComponent<PauseResume>().resumeGame();
        Time.timeScale = 1;
    }

    /// <summary>
    /// Chooses the next step from currentLevel + 1 against levelsPerEpisode. If levelsPerEpisode
    /// were 6, currentLevel 5 gives 6 &gt;= 6: the flag at index currentEpisode is set, and because
    /// episodes are 1-based that index is the following episode. currentLevel then resets to
    /// LEVEL_ONE, the change is saved and gameplay loads. In the last episode, play returns to
    /// MenuScene instead. Otherwise the level rises by one unless it is already LEVEL_EIGHTEEN.
    /// </summary>
    private void NextLevel()
    {

		if (UserPrefs.currentLevel + 1 >= Constants.levelsPerEpisode) {
            if (UserPrefs.currentEpisode < UserPrefs.unlockLevelsArrays.Length) {
				UserPrefs.episodeUnlockArray[UserPrefs.currentEpisode] = true;
				UserPrefs.currentLevel = Constants.LEVEL_ONE;

				UserPrefs.Save ();

				setMissionType ();
				GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.GAMEPLAY);
				StartCoroutine (MenuManager.Instance.LoadScene (0.0f));
			} else {
				GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
				Application.LoadLevel ("MenuScene");
			}


		} else {
			if (UserPrefs.currentLevel < Constants.LEVEL_EIGHTEEN) {
				UserPrefs.currentLevel++;
			
			}

			// setMissionType must follow the increment because it reads currentLevel.
			setMissionType ();
			GameManager.Instance.ChangeState (GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.GAMEPLAY);
			StartCoroutine (MenuManager.Instance.LoadScene (0.0f));
		}

    }

    /// <summary>
    /// Raises the level, capped at LEVEL_EIGHTEEN. It then loads MenuScene in the vehicle selection
    /// state when MenuManager reports a vehicle menu, and otherwise goes straight to gameplay.
    /// </summary>
    private void LevelOfNextEp()
    {
        if (UserPrefs.currentLevel < Constants.LEVEL_EIGHTEEN)
        {
			UserPrefs.currentLevel++;
        }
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
    /// Once currentLevel reaches levelsPerEpisode and a following episode exists, this marks that
    /// episode unlocked. It sets the current episode's counter to 6 and the next one's to 1, then
    /// saves.
    /// </summary>
    private void UnlockNextEpisode()
    {
        if (UserPrefs.currentLevel >= Constants.levelsPerEpisode)
        {
            Debug.Log("Next Episode Unlocked");
            if (UserPrefs.currentEpisode < UserPrefs.unlockLevelsArrays.Length)
            {
                UserPrefs.episodeUnlockArray[UserPrefs.currentEpisode] = true;
				UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode-1] = 6;
                UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode] = 1;

				UserPrefs.Save();
            }
        }
    }

    /// <summary>
    /// Level one always sets the level type to SHOUTING_MAN_KILLING, and other levels keep the type
    /// already set. The mission count is read from totalFoodPerLevel by zero-based episode and
    /// currentLevel, so this must run after currentLevel changes.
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
