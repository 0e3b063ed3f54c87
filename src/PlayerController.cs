/*
 * Runs the player character during play: Awake spawns the current level's population prefab, and
 * Start sets movement tuning, timers and the collider baseline, and gathers every object tagged
 * Partner. Update steers the player only while isBusy is false and the game state is GAMEPLAY.
 * Skids, car hits and jumps set isBusy, and resets scheduled with Invoke (ResetSkid, ResetIdle) or
 * the end of the Jump coroutine clear it. Damage lowers the fillAmount of the health bar's Image,
 * and an emptied bar calls LevelFail. The animation notifier methods at the end forward sound
 * requests to GameManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MonoBehaviour = UnityEngine.MonoBehaviour;
using Input = UnityEngine.Input;
using Terrain = UnityEngine.Terrain;
using UnityEngine;

public class PlayerController : Player
{

    private float speed;
    private float backSpeed;
    private float rotateSpeed;
    private bool isBusy;
    public bool isAttack;
    public bool isJump;
    private bool isRun;
    private bool isSkid;

    public bool IsRun
    {
        get
        {
            return this.isRun;
        }
        set
        {
            this.isRun = value;
        }
    }

    private GameObject Animals;
    private GameObject Humans;
    private GameObject healthBar;

    private float regenerateEnergyDelay;
    private float regenerateTimeStamp;

    private float cameraSwitchDelay;
    private float cameraSwitchTimeStamp;

    private bool hasTakenTimeStamp;
    private bool hasCameraSwitched;

    private CharacterController collider;
    private float originalColliderY;

    public GameObject[] Partner;

    void Awake()
    {
        // The level index is zero-based but the prefab names start at 1, so currentLevel 0 loads
        // "LevelPopulation/Level1" from Resources.
        Instantiate(Resources.Load("LevelPopulation/Level" + (UserPrefs.currentLevel + 1)), Vector3.zero, Quaternion.identity);
    }
    
    void Start()
    {
        SingeltonBase<GAManager>.Instance.LogDesignEvent("GamePlay:LevStart" + UserPrefs.currentLevel);
        healthBar = GameObject.Find("bar_HealthFill1");
        isSkid = false;
        speed = 0.04f;
        // The reverse speed is negative and about a third the size of the forward speed (0.0125
        // against 0.04).
        backSpeed = -0.0125f;
        rotateSpeed = 0.6f;

        regenerateEnergyDelay = 1f;
        regenerateTimeStamp = Time.time;

        cameraSwitchDelay = 15f;
        cameraSwitchTimeStamp = Time.time;

        InitializeJoystick();
        InitializeComponents();

        isBusy = false;
        isAttack = false;
        isJump = false;

        hasTakenTimeStamp = false;
        hasCameraSwitched = false;

        collider = GetComponent<CharacterController>();
        // Records the collider's starting center height before anything changes it.
        originalColliderY = collider.center.y;

        // The list is taken once here, so partners created after Start are never tracked.
        Partner = GameObject.FindGameObjectsWithTag("Partner");

    }

    void Update()
    {

        // isBusy is the movement lock; steering stays off until a delayed reset or Jump clears it.
        if (!isBusy && SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.GAMEPLAY)
            NavigatePlayer();

    }

    void LateUpdate()
    {
        // With a one-second delay, the timestamp moves forward about once per second.
        if (Time.time > regenerateEnergyDelay + regenerateTimeStamp)
        {
            regenerateTimeStamp = Time.time;
        }

        foreach (GameObject partner in Partner)
        {
            // Any partner more than 20 units away is moved to the child named
            // "PatnerLookPosition". That child is looked up by name for each far partner on each
            // frame.
            if (Vector3.Distance(this.gameObject.transform.position, partner.transform.position) > 20.0f)
                partner.transform.position = this.gameObject.transform.FindChild("PatnerLookPosition").transform.position;
        }
    }

    /// <summary>
    /// Run this with StartCoroutine; isJump makes a second start during a jump end at once. After
    /// 0.15 s it moves up 1, then down 0.5 twice at 0.25 s steps, a net height change of zero over
    /// 0.65 s.
    /// </summary>
    public IEnumerator Jump()
    {
        if (!isJump)
        {
            isJump = true;

            yield return new WaitForSeconds(0.15f);
            controller.Move(new Vector3(0, 1, 0));
            yield return new WaitForSeconds(0.25f);
            controller.Move(new Vector3(0, -0.5f, 0));
            yield return new WaitForSeconds(0.25f);
            controller.Move(new Vector3(0, -0.5f, 0));

            // Ending the jump also frees movement and attacking.
            isBusy = false;
            isJump = false;
            isAttack = false;
        }
    }

    void TurnOnGravity()
    {
        playerRigidbody.useGravity = true;
    }

    void MoveBackCamera()
    {
        GameObject.FindWithTag("Manager").GetComponent<CameraPositionController>().ResetCamera();
    }

    public void MeleeAttack()
    {
        float timeToFree = 0.32f; // wait for the animation
        if (!isAttack)
        {
            // can only attack when it's not in attack animation
            isAttack = true;
            Attack();

            // Invoke finds SetFree by its string name, so renaming the method stops the attack
            // lock from clearing.
            Invoke("SetFree", timeToFree);
        }
    }

    void SetFree()
    {
        isAttack = false;
    }

    public void run()
    {
        // code for defining running behavior
        playerAnimation.RunAnimation();
    }

    public void swim()
    {
        playerAnimation.SwimAnimation();
    }

    public void walk()
    {
        playerAnimation.WalkAnimation();
    }

    public void playAttackSound()
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PLAYERATTACKSOUND);
    }

    /// <summary>
    /// Only the first skid in a window does damage. Later calls while isSkid is true replay the
    /// effect and queue another ResetSkid, and the earliest queued one clears the skid.
    /// </summary>
    public void SkidPlayer()
    {
        if (!isSkid)
            setHealth();
        
        gameObject.GetComponent<PlayerRunningEffectController>().playSkidEffect();
        isBusy = true;
        isSkid = true;
        Invoke("ResetSkid", 2f);
    }

    public void CarHit()
    {
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.GAMEPLAY)
        {


            GetComponent<Animator>().SetBool("IsDeath", true);
            GetComponent<Animator>().SetFloat("MovementFactor", 0.0f);

            gameObject.GetComponent<PlayerRunningEffectController>().playSkidEffect();
            isBusy = true;
            isSkid = true;
            // This is a flat 0.15 loss that skips setHealth; a bar emptied by it fails the level.
            healthBar.GetComponent<UnityEngine.UI.Image>().fillAmount = healthBar.GetComponent<UnityEngine.UI.Image>().fillAmount - 0.15f;
            if (healthBar.GetComponent<UnityEngine.UI.Image>().fillAmount <= 0f)
                Camera.main.GetComponent<GameOverManager>().LevelFail();
            // Clears the death pose and the movement lock after 1.5 seconds.
            Invoke("ResetIdle", 1.5f);
        }
    }
    void ResetIdle()
    {
        GetComponent<Animator>().SetBool("IsDeath", false);
        GetComponent<Animator>().SetFloat("MovementFactor", 0.001f);
        isBusy = false;
        isSkid = false;
        gameObject.GetComponent<PlayerRunningEffectController>().stopSkidEffect();

    }


    /// <summary>
    /// Also clears the attack animator flags, so a skid that began mid-attack does not leave them
    /// set.
    /// </summary>
    void ResetSkid()
    {
        gameObject.GetComponent<Animator>().SetBool("JumpAttack", false);
        gameObject.GetComponent<Animator>().SetBool("NormalAttack", false);
        gameObject.GetComponent<Animator>().SetFloat("MovementFactor", 0.001f);
        gameObject.GetComponent<PlayerRunningEffectController>().stopSkidEffect();
        isBusy = false;
        isSkid = false;

    }
    void ResetHit()
    {
        GetComponent<Animator>().SetBool("IsHit", false);

    }

    /// <summary>
    /// While the bar is above 0.2, a hit takes 0.06 on the four listed levels and 0.08 on the
    /// others. At 0.2 or below, the bar is zeroed and the level fails. Example: a bar at 0.25 drops
    /// to 0.17 on a normal level, and the next hit fails the level.
    /// </summary>
    public void setHealth()
    {

        if (healthBar.GetComponent<UnityEngine.UI.Image>().fillAmount > 0.2f)
        {

            GetComponent<Animator>().SetBool("IsHit", true);
            // IsHit is held true for only 0.1 s, long enough to trigger the hit animation.
            Invoke("ResetHit", 0.1f);
            if (UserPrefs.currentLevel == Constants.LEVEL_NINE || UserPrefs.currentLevel == Constants.LEVEL_FIFTEEN || UserPrefs.currentLevel == Constants.LEVEL_SEVENTEEN || UserPrefs.currentLevel == Constants.LEVEL_EIGHTEEN)//lower dmg for these levels
                healthBar.GetComponent<UnityEngine.UI.Image>().fillAmount = healthBar.GetComponent<UnityEngine.UI.Image>().fillAmount - 0.06f;
            else
                healthBar.GetComponent<UnityEngine.UI.Image>().fillAmount = healthBar.GetComponent<UnityEngine.UI.Image>().fillAmount - 0.08f;
            GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>().blinkBloodyScreen();
        }
        else
        {

            healthBar.GetComponent<UnityEngine.UI.Image>().fillAmount = 0.0f;
            Camera.main.GetComponent<GameOverManager>().LevelFail();
      
          
        }
    }

    #region Animation_Notifiers

    /// <summary>
    /// Animation events call these notifiers by method name, so their names must match the events
    /// set on the clips.
    /// </summary>
    void PlayAttackSound() // alert animator to play sound
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PLAYERATTACKSOUND);
    }

    void PlayEatSound()
    {
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.PLAYEREATSOUND);
    }

    #endregion
}
