/*
 * Drives the gameplay HUD and the player's button actions for one level: it shows and hides
 * panels, counts down the challenge timer, tracks spell and prey counts, and sends button presses
 * to the player and the grab detector. Start resolves the player, detector and sprite lookup and
 * sets the rates and timers that LateUpdate then uses each frame for the Space-key attack, the
 * health-panel timeout and the run bar. Several flows rely on Unity's Invoke: setChallengeTimer
 * starts a once-per-second countdown, short delayed calls clear attack flags, and CancelInvoke
 * ends the countdown and any other pending call on this component. Results are written to
 * UserPrefs and Variables, which other scripts read.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;


public class EventHandler : MonoBehaviour
{

    private GameObject player;
    public CanvasGroup triggerButtonPanel;
    public Image triggerButton;
    public Text preyCountLabel;

    private int challengeTimer;
    private int challengeTimerTotal;
    private float attackTimeStamp;
    private float attackInterval;
    private bool isRepeatAttack;

    private float runBarIncreaseRate;
    private float runBarDecreaseRate;
    public Image runBar;

    private bool isRun;
    private bool isBoost;

    public bool IsRun
    {
        get { return isRun; }
        set { isRun = value; }
    }

    public bool IsBoost
    {
        get { return isBoost; }
        set { isBoost = value; }
    }

    public CanvasGroup playerHealthPanel;
    public Image playerHealthBar;
    private float updatedPlayerHealth;
    private float playerHealthDisplayDuration;
    private float playerHitTimeStamp;
    public CanvasGroup enemyHealthPanel;
    public Image enemyHealthBar;
    private float healthBarDecreaseFactor;
    private float healthBarIncreaseFactor;

    public Text fireSpellCounter;
    public Text thunderSpellCounter;

    public CanvasGroup tutorialChallengePanel;
    public Text tutorialDescription;

    public CanvasGroup bloodyScreen;
    private Text timeText;
    public Texture2D thumbnail;
    public GameObject LoadingImage;

    public Sprite LevelTypeHuman;
    public Sprite LevelTypeAnimal;
    private bool snapshotTaken = false;

    private ReferenceScript spriteReferences;

    /// <summary>
    /// Picks the prey-count badge sprite by level type and shows the loading image, which stays up
    /// until DisbaleAfter2Sec hides it half a second after Start.
    /// </summary>
    void Awake() {
        LoadingImage.SetActive(true);
        if(Constants.currentLevelType.Equals(Constants.LevelType.SHOUTING_MAN_KILLING)) {
            GameObject.Find("bg_PreyCount").GetComponent<Image>().sprite = LevelTypeHuman;
        } else {
            GameObject.Find("bg_PreyCount").GetComponent<Image>().sprite = LevelTypeAnimal;
        }
    }


    private GameObject feedplayer;
    private int adsStatus = 0;
    // Use this for initialization
    void Start()
    {
     feedplayer = (GameObject)Instantiate(Resources.Load("uGUIMenus/FeedPlayer"));
     
     NPCDetectByCougar = FindObjectOfType<NPCDetectorCougarEdition>();
		SingeltonBase<SoundManager>.Instance.setGameLevelSounds(GameManager.SoundState.GAMEPLAYSOUND);
		player = GameObject.FindWithTag ("Player");

		// Reuses an existing Referrer object if one is tagged in the scene; otherwise it loads one
		// from Resources, so SetBtnImage always has a sprite lookup.
		if (GameObject.FindWithTag ("Referrer") == null) {
			GameObject spriteRefferer = (GameObject)Instantiate(Resources.Load("Referrer"));
			spriteReferences=spriteRefferer.GetComponent<ReferenceScript>(); 
		
		}
		else
		spriteReferences=GameObject.FindWithTag("Referrer").GetComponent<ReferenceScript>();

		attackInterval = 0.8f;
		attackTimeStamp = Time.time;

		// The player health panel hides once 10 seconds pass after the last playerHitTimeStamp.
		playerHealthDisplayDuration =10f;
		playerHitTimeStamp = Time.time;

		Variables.isPlayerHealthBarShowing = false;
		Variables.isEnemyHealthBarShowing = false;

		isRun = false;
		isBoost = false;

		// Per-second rates, scaled by the current fill in LateUpdate, so the bar changes in
		// proportion to its level rather than linearly.
		runBarIncreaseRate = 0.2f;
		runBarDecreaseRate = 0.1f;

		healthBarDecreaseFactor = 0.01f;
		healthBarIncreaseFactor = 0.3f;

        // Spell labels and the prey count are filled from saved state before play; setPreyCount
        // can end the level at once if the mission count is already zero.
        UpdateLabels();
        setPreyCount();
        thumbnail = new Texture2D(250, 200);

        Invoke("DisbaleAfter2Sec", 0.5f); 

	playerAnimator=player.GetComponent<Animator>();
    }
    public NPCDetectorCougarEdition NPCDetectByCougar;

    void LateUpdate()
    {
		// SimpleAttack runs on every frame the key is held, so its 0.1 second resets are queued
		// again on each frame.
		if(Input.GetKey(KeyCode.Space))
		{
			SimpleAttack();
		}
		// A hit calls setPlayerHitTimeStamp, which pushes this deadline back, so the panel stays
		// up while hits keep coming.
		if(Variables.isPlayerHealthBarShowing == true && Time.time > playerHealthDisplayDuration + playerHitTimeStamp)
		{
			playerHitTimeStamp = Time.time;
			hidePlayerHealthBar();
		} 

		// Refills only while neither running nor boosting and not paused; at fill 0.5 with a 0.02
		// s frame it gains 0.5 × 0.02 × 0.2 = 0.002.
		if(!isRun && !isBoost && !Variables.isPaused) {
			if(runBar.fillAmount < 1)
			{
                runBar.fillAmount += runBar.fillAmount * Time.deltaTime * runBarIncreaseRate; ;
			}
		} else if (runBar.fillAmount > 0.03f && !Variables.isPaused){
            runBar.fillAmount -= runBar.fillAmount * Time.deltaTime * runBarDecreaseRate; 
		} else {
			isBoost = false;
			isRun = false;
		}
    }
    /// <summary>
    /// Ends the loading screen and turns on the Radar on the main camera, so the radar only starts
    /// after the level is shown.
    /// </summary>
    void DisbaleAfter2Sec() {
        LoadingImage.SetActive(false);
        Camera.main.GetComponent<Radar>().enabled = true; 
    }
	
    public void blinkBloodyScreen()
    {
        StartCoroutine(fadeScreen(0.75f, 0f, 3f));
    }
    /// <summary>
    /// Coroutine that lerps the overlay alpha over duration seconds; time runs from 0 to 1 at
    /// 1/duration per second, so with 3 s it grows by about a third each second.
    /// </summary>
    IEnumerator fadeScreen(float startAlpha, float endAlpha, float duration)
    {
        float speed = 1.0f / duration;
        float time = 0;
        while (time < 1)
        {
            bloodyScreen.alpha = Mathf.Lerp(startAlpha, endAlpha, time);
            yield return new WaitForFixedUpdate();
            time += Time.deltaTime * speed;
        }
    }

    public void showPlayerHealthBar()
    {
        Variables.isPlayerHealthBarShowing = true;
        playerHealthPanel.alpha = 1.0f;
    }
    public void hidePlayerHealthBar()
    {
        Variables.isPlayerHealthBarShowing = false;
        playerHealthPanel.alpha = 0.0f;
    }
    /// <summary>
    /// Stores the health ratio, for example 30 of 120 gives 0.25; the division is done in float.
    /// </summary>
    public void setPlayerHealth(int currentHealth, int totalHealth)
    {
        updatedPlayerHealth = (float)currentHealth / totalHealth;
    }
    public void setPlayerHitTimeStamp()
    {
        playerHitTimeStamp = Time.time;
    }

    /*
     * ENEMY HEALTH PANEL FUNCTIONS
     */

    public void showEnemyHealthBar()
    {
        Variables.isEnemyHealthBarShowing = true;
        enemyHealthPanel.alpha = 1.0f;
    }
    public void hideEnemyHealthBar()
    {
        Variables.isEnemyHealthBarShowing = false;
        enemyHealthPanel.alpha = 0.0f;
    }
    /// <summary>
    /// Sets the fill straight away; the division is done in float, so a zero total gives infinity
    /// or NaN instead of throwing.
    /// </summary>
    public void setEnemyHealth(int currentHealth, int totalHealth)
    {
        enemyHealthBar.fillAmount = (float)currentHealth / totalHealth;
    }

    /*
     * TUTORIAL PANEL FUNCTIONS
     */
    public void ToggleTutorialPanel(float toggleValue)
    {
        tutorialChallengePanel.alpha = toggleValue;
    }
    /// <summary>
    /// tutorialID must be a valid index into the description table.
    /// </summary>
    public void SetNewTutorialDescription(int tutorialID)
    {
        tutorialDescription.text = Constants.TUTORIAL_DESCRIPTION[tutorialID];
    }

    /// <summary>
    /// Consuming takes one charge only when the count is above zero, so counts never go negative; a
    /// false spellConsume adds one with no upper limit. Unknown spell IDs change nothing.
    /// </summary>
    public void setSpellCounter(int spellID, bool spellConsume)
    {
        if (spellConsume)
        {
            if (spellID.Equals(Constants.FIRE_SPELL_ID))
            {
                if (UserPrefs.fireSpellCounter > 0)
                {
                    UserPrefs.fireSpellCounter -= 1;
                    fireSpellCounter.text = UserPrefs.fireSpellCounter.ToString();
                }
            }
            else if (spellID.Equals(Constants.THUNDER_SPELL_ID))
            {
                if (UserPrefs.thunderSpellCounter > 0)
                {
                    UserPrefs.thunderSpellCounter -= 1;
                    thunderSpellCounter.text = UserPrefs.thunderSpellCounter.ToString();
                }
            }
        }
        else
        {
            if (spellID.Equals(Constants.FIRE_SPELL_ID))
            {
                UserPrefs.fireSpellCounter += 1;
                fireSpellCounter.text = UserPrefs.fireSpellCounter.ToString();
            }
            else if(spellID.Equals(Constants.THUNDER_SPELL_ID))
            {
                UserPrefs.thunderSpellCounter += 1;
                thunderSpellCounter.text = UserPrefs.thunderSpellCounter.ToString();
            }
        }
    }
    public void UpdateLabels()
    {
        fireSpellCounter.text = UserPrefs.fireSpellCounter.ToString();
        thunderSpellCounter.text = UserPrefs.thunderSpellCounter.ToString();
    }
    /// <summary>
    /// CancelInvoke stops the repeating decrementTimer before the timer label is hidden and the
    /// quest pick panel opens.
    /// </summary>
    public void stopTimerOnFailure()
    {
        Variables.questSuccessful = false;
        CancelInvoke();
        GameObject.FindWithTag("bg_Time").GetComponent<CanvasGroup>().alpha = 0;        
        Instantiate(Resources.Load("uGUIMenus/QuestPickPanel"));
    }
    public void StopTimerOnSuccess()
    {
        Variables.questSuccessful = true;
        // Cancel must run before the new Invoke, or the delayed quest-complete call would be
        // cancelled too.
        CancelInvoke();

        GameObject.FindWithTag("bg_Time").GetComponent<CanvasGroup>().alpha = 0;

        Invoke("LoadQuestComplete", 2f);
    }
    /// <summary>
    /// Builds the quest-complete screen and pays rewards from tables indexed by area and challenge
    /// ID; the prefab's second child must hold "coins" and "gems" children, each with a Text as its
    /// first child.
    /// </summary>
    void LoadQuestComplete()
    {
        GameObject quest1 = (GameObject)Instantiate(Resources.Load("uGUIMenus/QuestComplete"));
        Transform questCompleteSpecifics = quest1.transform.GetChild(1);

        int earnedScores = Constants.CHALLENGE_SCORES[Variables.currentChallengeArea][Variables.selectedChallengeID];
        int earnedCoins = Constants.CHALLENGE_COINS[Variables.currentChallengeArea][Variables.selectedChallengeID];
        int earnedGems = Constants.CHALLENGE_GEMS[Variables.currentChallengeArea][Variables.selectedChallengeID];

        Transform coins = questCompleteSpecifics.FindChild("coins");
        Transform gems = questCompleteSpecifics.FindChild("gems");

        coins.GetChild(0).gameObject.GetComponent<Text>().text = earnedCoins.ToString();
        gems.GetChild(0).gameObject.GetComponent<Text>().text = earnedGems.ToString();

        // Totals are saved right after being added, then the HUD spell labels are refreshed.
        UserPrefs.totalScore += earnedScores;
        UserPrefs.totalCoins += earnedCoins;
        UserPrefs.totalGems += earnedGems;
        UserPrefs.Save();
        UpdateLabels();
    }
    /// <summary>
    /// Runs once a second from setChallengeTimer; with a total of 90 the snapshot flag turns on
    /// once the timer drops below 45, and only once until the timeout resets it.
    /// </summary>
    private void decrementTimer()
    {
        if (UserPrefs.canRecord && challengeTimer < (challengeTimerTotal / 2) && !snapshotTaken)
        {
            snapshotTaken = true;
        }
        // At zero the countdown stops and the challenge is counted as failed: the challenge list
        // and quest pick panel are shown and the timer label is hidden.
        if (challengeTimer <= 0)
        {
            snapshotTaken = false;
            CancelInvoke();
            
            SingletonForScripts<ChallengeManager>.Instance.showChallenges();
            Variables.questSuccessful = false;
            Instantiate(Resources.Load("uGUIMenus/QuestPickPanel"));
            GameObject.FindWithTag("bg_Time").GetComponent<CanvasGroup>().alpha = 0;

            string questArea = string.Empty;
            if (Variables.currentChallengeArea == 0 || Variables.currentChallengeArea == 1 || Variables.currentChallengeArea == 2 || Variables.currentChallengeArea == 5)
            {
                questArea = "Indoor";
            }
            else
            {
                questArea = "Outdoor";
            }
            // Counts timeouts; an end-of-level ad is shown on every second one, that is on the
            // second, fourth and so on.
            adsStatus++;

            if(adsStatus % 2 == 0 && adsStatus != 0)
            SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();
        }
        else if (!Variables.isPaused)
        {
            challengeTimer--;
            UpdateTimerText();
        }
    }
    /// <summary>
    /// The first call runs with no delay, so the label shows the first decremented value at once
    /// instead of after a second.
    /// </summary>
    public void setChallengeTimer()
    {
        challengeTimer = Constants.CHALLENGE_TIMER[Variables.currentChallengeArea][Variables.selectedChallengeID];
        challengeTimerTotal = challengeTimer;
        InvokeRepeating("decrementTimer", 0.0f, 1.0f);
    }
	
    /// <summary>
    /// The sprites are set before the panel becomes visible and clickable, so it shows the icon for
    /// the current area.
    /// </summary>
    public void ShowTriggerButton()
    {
        SetBtnImage();
        triggerButtonPanel.alpha = 1;
        triggerButtonPanel.interactable = true;
        triggerButtonPanel.blocksRaycasts = true;
    }
    public void HideTriggerButton()
    {
        triggerButtonPanel.alpha = 0;
        triggerButtonPanel.interactable = false;
        triggerButtonPanel.blocksRaycasts = false;
    }
    /// <summary>
    /// Only the whale area starts an action; the sit and sleep areas do nothing here.
    /// </summary>
    public void OnTriggerPress()
    {
        if (Variables.isWhaleArea)
        {
            GameObject.FindWithTag("Whale").GetComponent<HumpbackWhaleRideController>().StartRide();
        }
        else if (Variables.isSitArea)
        {
        }
        else if (Variables.isSleepArea)
        {
        }
    }


    //cougar attack function
    public void OnTopButtonDown()
    {
    }

    public void OnTopButtonUp()
    {
    }

    public void OnBottomButtonDown()
    {
    }

    public void OnBottomButtonUp()
    {
    }

    /// <summary>
    /// Starts a melee attack and clears the detector's KillIt flag about 1.042 seconds later,
    /// looking up the detector again at that point.
    /// </summary>
    public void OnAttackDown()
    {
        player.GetComponent<PlayerController>().MeleeAttack();
		Invoke("DisbaleKillIt", 1.042f);
    }
    void DisbaleKillIt() {
        FindObjectOfType<NPCDetectorCougarEdition>().KillIt = false;
    }

    public void OnAttackUp()
    {
        isRepeatAttack = false;
    }

    public void OnFireBallSpellCastClick()
    {
    }

    public void OnThunderBallSpellCastClick()
    {
    }


    public void OnResetClick() {
		Application.LoadLevel("WolfGame_Play");
    }

    public void OnPauseClick()
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.PAUSEMENU);

        SingeltonBase<AdsManager>.Instance.DisplayAd();
    }

    /// <summary>
    /// The first press hides the ChaseToKill hint; each press then toggles running, and in water
    /// the player swims in both states.
    /// </summary>
    public void OnRunBtnClick()
    {
        if (GameObject.Find("ChaseToKill"))
        {
            GameObject.Find("ChaseToKill").GetComponent<Image>().enabled = false;
            GameObject.Find("ChaseToKill").transform.GetChild(0).GetComponent<Text>().text = string.Empty;
        }

        if (!isRun)
        {
            if (!player.GetComponent<PlayerIsOnLandOrWater>().OnWater)
            {
                player.GetComponent<PlayerController>().run();
            }
            else
            {
                player.GetComponent<PlayerController>().swim();
            }
            isRun = true;
            player.GetComponent<PlayerIsOnLandOrWater>().isRun = true;
        }
        else
        {
            isRun = false;
            if (!player.GetComponent<PlayerIsOnLandOrWater>().OnWater)
            {
                player.GetComponent<PlayerController>().walk();
            }
            else
            {
                player.GetComponent<PlayerController>().swim();
            }

            player.GetComponent<PlayerIsOnLandOrWater>().isRun = false;
        }
    }

    /// <summary>
    /// Cycles camera presets 1 to 8: 8 becomes 9 and wraps to 1, and any stored value out of range,
    /// such as 0 or a negative, also restarts at 1.
    /// </summary>
    public void OnCameraBtnClick()
    {
        int newControl = UserPrefs.currentCameraControl + 1;

        if (newControl > 8 || newControl < 1)
            newControl = 1;

        UserPrefs.currentCameraControl = newControl;
        FindObjectOfType<SmoothFollow>().SetCameraAngle();

        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
    }

    void ShowAd()
    {
        SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();
    }
    /// <summary>
    /// Formats seconds as minutes and zero-padded seconds, for example 125 gives "2:05" and 9 gives
    /// "0:09".
    /// </summary>
    private void UpdateTimerText()
    {
        int timer = challengeTimer;
        int minutes = timer / 60;
        int seconds = timer % 60;
        string minText = minutes.ToString();
        string secText = seconds.ToString();
        if (seconds < 10)
        {
            secText = "0" + seconds.ToString();
        }
        GameObject.FindWithTag("lbl_TimeHUD").GetComponent<Text>().text = minText + ":" + secText;
    }
    /// <summary>
    /// Loads the up and pressed sprites for the current area and sets the pressed one through the
    /// Button's SpriteState.
    /// </summary>
    private void SetBtnImage()
    {
        string id1 = string.Empty;
        string id2 = string.Empty;
        if (Variables.isWhaleArea)
        {
            id1 = "ride-on-whale-up";
            id2 = "ride-on-whale-p";
        }
        else if (Variables.isSitArea)
        {
            id1 = "sitting-on-sofa-up";
            id2 = "sitting-on-sofa-p";
        }
        else if (Variables.isSleepArea)
        {
            id1 = "sleep-up";
            id2 = "sleep-p";
        }
        Sprite up = spriteReferences.GetSprite(id1);
        Sprite pressed = spriteReferences.GetSprite(id2);
        triggerButton.GetComponent<Image>().sprite = up;
        SpriteState state = new SpriteState();
        state.pressedSprite = pressed;
        triggerButton.GetComponent<Button>().spriteState = state;
    }

    /// <summary>
    /// Clamps a negative mission count to zero before showing it; each call made at zero calls
    /// LevelComplete.
    /// </summary>
    public void setPreyCount()
    {
        if (Variables.currentMissionCount <= 0)
            Variables.currentMissionCount = 0;
        preyCountLabel.text = Variables.currentMissionCount.ToString();
        if (Variables.currentMissionCount <= 0)
            Camera.main.GetComponent<GameOverManager>().LevelComplete();
    }
    public void updateHealthBar() {
        playerHealthBar.fillAmount += healthBarIncreaseFactor;
    }

	public void StopEverything(){
		CancelInvoke();
	}

	private Animator playerAnimator;
	/// <summary>
	/// Does nothing while something is held in the mouth. A player y of 0 counts as grounded and
	/// picks the normal attack; otherwise the jump attack runs. Both flags reset after 0.1 s, and
	/// KillIt is on for the same 0.1 s.
	/// </summary>
	public void SimpleAttack(){
		if(GameObject.FindGameObjectWithTag("CougarDetect").GetComponent<NPCDetectorCougarEdition>().GrabedObejctInMouth!=null)
		{
			return;
		}

		if(GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().y==0)
		{
		playerAnimator.SetBool("NormalAttack",true);
		playerAnimator.SetBool("JumpAttack",false);


		Invoke("ResetAttack",0.1f);
		}
		else
		{
			playerAnimator.SetBool("JumpAttack",true);
		playerAnimator.SetBool("NormalAttack",false);
					Invoke("ResetAttack",0.1f);

		}
		NPCDetectByCougar.KillIt =true;
		Invoke("DisableKillIt",0.1f);
	}

	void ResetAttack(){
		playerAnimator.SetBool("NormalAttack",false);

		playerAnimator.SetBool("JumpAttack",false);

	}

	public void JumpAttack(){
		playerAnimator.SetBool("JumpAttack",true);
			NPCDetectByCougar.KillIt =true;
		Invoke("DisableKillIt",0.1f);
	}

	/// <summary>
	/// Grab state kept on this component; GrabObject uses it together with what the detector
	/// reports.
	/// </summary>
	private bool grab=false;
	/// <summary>
	/// Toggles between picking up and releasing. The grab flag is kept here; a press while the
	/// detector holds nothing picks up again.
	/// </summary>
	public void GrabObject(){

		// A press while the mouth is empty always tries a pickup, even if grab is still true, so
		// the flag cannot leave the player unable to grab.
		if(!grab || GameObject.FindGameObjectWithTag("CougarDetect").GetComponent<NPCDetectorCougarEdition>().GrabedObejctInMouth == null)
		{
		GameObject.FindGameObjectWithTag("CougarDetect").GetComponent<NPCDetectorCougarEdition>().checkForNearByObject();
			grab=true;
		}

		else if(grab)
		{
			
		GameObject.FindGameObjectWithTag("CougarDetect").GetComponent<NPCDetectorCougarEdition>().SetFree();
			grab=false;
		}
	}
	/// <summary>
	/// Runs the player's Jump coroutine on this component, so it stops if this object is disabled.
	/// </summary>
	public void Jump(){
		StartCoroutine(player.GetComponent<PlayerController>().Jump());
	}

	public void InitPartner1(){
		FindObjectOfType<SmoothFollow>().InitPartner1();
	}


	public void InitPartner2(){
		FindObjectOfType<SmoothFollow>().InitPartner2();
	}

	public void InitPartner3(){
		FindObjectOfType<SmoothFollow>().InitPartner3();
	}

	void DisableKillIt(){
		NPCDetectByCougar.KillIt =false;
	}


}
