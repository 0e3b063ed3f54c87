/*
 * Spawns the player and moves the camera along a damped orbit around it. Awake loads the
 * Player/Wolf prefab at the DefaultPosition-tagged object and follows the object named EmptyBody,
 * and Start sets the base height and distance. Depending on the GameManager state, Update either
 * tracks CameraRotation.y into the static height or resets height and distance. LateUpdate then
 * places the camera behind target and aims at it. Preset views rotate target and align
 * CameraRotation.x, and the partner methods spawn extra prefabs beside the player.
 */
using UnityEngine;

public class SmoothFollow : MonoBehaviour {
	
	public Transform target;

	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	private int lerpSpeed = 8;
	private float myHeight = 8.5f;
	/// <summary>
	/// distance, height, width and localHeight are static, so every instance shares them;
	/// LateUpdate reads only distance.
	/// </summary>
	public static float distance;
	[HideInInspector]
	public float myDistance = 0.4f;
	public static float height;
	public static float width;
	public static float localHeight;
    bool setting;
	public static int minFactor = 10;

	bool stopLookAt;
	Transform deer;
	bool checkJoyStick;
	EasyMobileJoystick mobileJoyStick;
	Cat myCat;
	GameObject myCatObj;
    string playerName;
    GameObject defaultPosition;

	
	void Awake()
	{
        playerName = "Player/Wolf";
        defaultPosition = GameObject.FindWithTag("DefaultPosition");
        // Runs in Awake so that target and myCatObj exist before LateUpdate and before the partner
        // spawners, which offset from myCatObj.
        InitiatePlayer();

    }
	
	void Start ()
	{
		myHeight = 17.6f;
		myDistance = 6.97f;
		height = myHeight;
		localHeight = height;
		stopLookAt = false;
		// Code 0 selects the initial view in SetCameraAngle; during GAMEPLAY, Update copies
		// Variables.cameraDistance back into myDistance.
		UserPrefs.currentCameraControl = 0;
		Variables.cameraDistance = myDistance;
		Variables.cameraHeight = myHeight;	
		
		
	}

	void Update()
	{

        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState()
            == GameManager.GameState.GAMEPLAY) {

			// Keeps height within a range set by localHeight. With localHeight 17.6 and minFactor
			// 10, a CameraRotation.y at or below 1.76 is raised to 17.6 / 9 ≈ 1.96. Height then
			// eases toward it by deltaTime × 8 each frame (about 0.13 at 60 fps) and is clamped to
			// 1.76 … 17.6.
			if (CameraRotation.y <= (localHeight / minFactor))
			{
				CameraRotation.y = (localHeight / (minFactor - 1));
			}

			height = Mathf.Lerp (height, CameraRotation.y, Time.deltaTime * lerpSpeed);

			if (height < (localHeight / minFactor))
			{
				height = (localHeight / minFactor);
			}

			if (height > localHeight)
			{
				height = localHeight;
			}

			myDistance = Variables.cameraDistance;

		}


        else if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() ==
          GameManager.GameState.TUTORIAL)
        {
            if (CameraRotation.y <= (localHeight / minFactor))
            {
                CameraRotation.y = (localHeight / (minFactor - 1));
            }

            height = Mathf.Lerp(height, CameraRotation.y, Time.deltaTime * lerpSpeed);

            if (height < (localHeight / minFactor))
            {
                height = (localHeight / minFactor);
            }

            if (height > localHeight)
            {
                height = localHeight;
            }

        }


        // Any state outside this list, GAMEPLAY and TUTORIAL included, then resets height and
        // localHeight to myHeight and distance to myDistance in the same frame; only the listed
        // states leave them as last set.
        if (SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.CAMERAROTATION ||
           SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.LEVELCOMPLETE ||
           SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.RATEUS ||
            SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.CRASHED ||
             SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.TIMEOVER)
        {

            
        }
        else
        {
            height = myHeight;
            localHeight = height;
            distance = myDistance;
        }
    }
	
	void LateUpdate() 

	{

		if(!target)
			return;
		

		var rotationY = target.eulerAngles.y;

		var rotationYLocalFromCamera = transform.eulerAngles.y;


		var rotationX = target.eulerAngles.x;
		var rotationXLocal = transform.eulerAngles.x;


		var rotationZ = target.eulerAngles.z;
		var rotationZLocal = transform.eulerAngles.z;




		
		// Damp the rotation around the y-axis
        rotationYLocalFromCamera = Mathf.LerpAngle(rotationYLocalFromCamera, rotationY, rotationDamping * Time.deltaTime);
        
        // LerpAngle moves each Euler angle by rotationDamping × deltaTime of the gap (3 × 0.0167 ≈
        // 0.05 at 60 fps) and takes the short way across 0/360, so a target turning from 350° to
        // 10° swings the camera through 0°.
        rotationXLocal = Mathf.LerpAngle(rotationXLocal, rotationX, rotationDamping * Time.deltaTime);
        
        
		rotationZLocal = Mathf.LerpAngle(rotationZLocal, rotationZ, rotationDamping * Time.deltaTime);
        
		

		Quaternion currentRotation = Quaternion.Euler(rotationXLocal, rotationYLocalFromCamera, rotationZLocal);



        // The camera sits distance units back along the eased rotation's forward axis, and LookAt
        // then aims it at target; height is not used here.
        transform.position = target.position;
        transform.position -= currentRotation * Vector3.forward * distance;


		transform.LookAt(target);

    }

    void SetCameraFOVForIphone()
    {
    }


	public void SetCameraAngle()
	{
		// Codes 0 to 8 pick a preset; any other code is replaced by 1 without applying a view, so
		// the main view appears only on the next call.
		if (UserPrefs.currentCameraControl == 0) {
			SetInitialCameraView ();
		} else if (UserPrefs.currentCameraControl == 1) {
			SetMainCameraView ();
		} else if (UserPrefs.currentCameraControl == 6) {
			SetBottomLeftCameraView ();
		} else if (UserPrefs.currentCameraControl == 4) {
			SetTopLeftCameraView ();
		} else if (UserPrefs.currentCameraControl == 3) {
			SetTopCameraView ();
		} else if (UserPrefs.currentCameraControl == 2) {
			SetTopRightCameraView ();
		} else if (UserPrefs.currentCameraControl == 8) {
			SetBottomRightCameraView ();
		} else if (UserPrefs.currentCameraControl == 5) {
			SetTopFrontCameraView ();
		} else if (UserPrefs.currentCameraControl == 7) {
			SetBottomCameraView ();
		} else {
			UserPrefs.currentCameraControl = 1;
		}
	}


	/// <summary>
	/// Each preset turns target locally to a fixed pitch of 14.58727° and a per-view yaw, and sets
	/// CameraRotation.x to a per-view angle plus CameraRotation.rotationFactor.
	/// </summary>
	void SetTopCameraView()
	{
		SetDefaultsPosition ();
		target.transform.localRotation = Quaternion.Euler (new Vector3 (14.58727f, 270, 0));
		CameraRotation.x = 270 + CameraRotation.rotationFactor;

	}

	void SetBottomCameraView()
	{
		SetDefaultsPosition ();
		target.transform.localRotation = Quaternion.Euler (new Vector3 (14.58727f, 90, 0));
		CameraRotation.x = 90 + CameraRotation.rotationFactor;

	}

	void SetTopLeftCameraView()
	{
		SetDefaultsPosition ();
		target.transform.localRotation = Quaternion.Euler (new Vector3 (14.58727f, 226f, 0));
		CameraRotation.x = 227 + CameraRotation.rotationFactor;

	}

	void SetTopRightCameraView()
	{
		SetDefaultsPosition ();
		target.transform.localRotation = Quaternion.Euler (new Vector3 (14.58727f, 317f, 0));
		CameraRotation.x = 330 + CameraRotation.rotationFactor;

	}

	void SetBottomLeftCameraView()
	{
		SetDefaultsPosition ();
		target.transform.localRotation = Quaternion.Euler (new Vector3 (14.58727f, 137f, 0));
		CameraRotation.x = 136 + CameraRotation.rotationFactor;

	}

	void SetBottomRightCameraView()
	{
		SetDefaultsPosition ();
		target.transform.localRotation = Quaternion.Euler (new Vector3 (14.58727f, 42f, 0));
		CameraRotation.x = 47 + CameraRotation.rotationFactor;

	}

	void SetTopFrontCameraView()
	{
		SetDefaultsPosition ();
		target.transform.localRotation = Quaternion.Euler (new Vector3 (14.58727f, 180f, 0));
		CameraRotation.x = 180 + CameraRotation.rotationFactor;

	}

	void SetMainCameraView()
	{

		SetDefaultsPosition ();
		target.transform.localRotation = Quaternion.Euler (new Vector3 (14.58727f, 0f, 0));
		CameraRotation.x = CameraRotation.rotationFactor;

	}

	void SetInitialCameraView()
	{
			SetDefaultsPosition ();
		target.transform.localRotation = Quaternion.Euler (new Vector3 (14.58727f, 180f, 0));
		CameraRotation.x = CameraRotation.rotationFactor;

	}

	void SetDefaultsPosition()
	{
		

	}
	
	void InitiatePlayer ()
	{

        // The design event name ends with the current level number, for example
        // GamePlay:LevelStart3.
        myCatObj = (GameObject)Instantiate(Resources.Load(playerName)
            , defaultPosition.transform.position, defaultPosition.transform.rotation);
        target = GameObject.Find("EmptyBody").transform;

        SingeltonBase<GAManager>.Instance.LogDesignEvent("GamePlay:LevelStart" + UserPrefs.currentLevel);
    }

	public void InitPartner1()
	{
		// Partner 1 spawns 8.2 units left and 8 ahead of the player object's current position in
		// world axes. Partner 2 mirrors it to the right and partner 3 sits 8 straight ahead, all
		// with the DefaultPosition rotation.
		Instantiate(Resources.Load("Player/Wolf_Partner 1")
			, myCatObj.transform.position + new Vector3(-8.2f ,0 ,8f) , defaultPosition.transform.rotation);


	}
	public void InitPartner2()
	{
		Instantiate(Resources.Load("Player/Wolf_Partner 2")
			, myCatObj.transform.position + new Vector3(8.2f ,0 ,8f) , defaultPosition.transform.rotation);
	}
	public void InitPartner3()
	{
		Instantiate(Resources.Load("Player/Wolf_Partner 3")
			, myCatObj.transform.position + new Vector3(0 ,0 ,8f) , defaultPosition.transform.rotation);
	}

	void setcurrentPlayers()
	{
		if (UserPrefs.currentEpisode == 1) {
			UserPrefs.currentPlayer = 1;
		} else if (UserPrefs.currentEpisode == 2) {
			UserPrefs.currentPlayer = 2;
		} else if (UserPrefs.currentEpisode == 3) {
			UserPrefs.currentPlayer = 3;
		}
	}

	void setCameraDistanceHeight()
	{
		// Player 1 gets distance 18 and height -3, and players 2 and 3 get distance 13 and height
		// 0; Update's reset branch overwrites these in states outside its list.
		if (UserPrefs.currentPlayer == 1) {
			distance = 18f;
			height = -3f;
		} else if (UserPrefs.currentPlayer == 2) {
			distance = 13f;
			height = 0.0f;
		} else if (UserPrefs.currentPlayer == 3) {
			distance = 13f;
			height = 0.0f;
		}
	}


	public void SetEscapeCamera(GameObject obj)
	{
		stopLookAt = true;
		deer = obj.transform;
		


	}
} 
