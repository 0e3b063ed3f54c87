/*
 * Runs the end-of-level camera move and game-state change. LevelComplete and LevelFail act only
 * during GAMEPLAY, disable the PlayerController and lead to the CAMERAROTATION state.
 * LevelComplete gets there through setCameraRotation after 0.1 seconds, and LevelFail switches at
 * once. In that state Update builds up rotate to 50, orbiting the camera around the player on
 * completion or moving EmptyBody on failure. It then schedules setIsLevelCompletion, which raises
 * isLevelCompletion; the next frame changes the game state to LEVELCOMPLETE, RATEUS or LEVELFAIL.
 */
#pragma warning disable
using UnityEngine;

public class GameOverManager : MonoBehaviour {
	private int rotationAngle = 150;
	private GameObject player;
	private float rotate;
	private bool isRotateCamera;
	private Animator anim;
	bool isCompleteRotation;
	bool isLevelCompletion;

	private enum LevelState{
		LEVELCOMPLETE,
		LEVELFAIL,
	}
	private LevelState state;
	void Start () 
	{
		anim = GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>();
		isRotateCamera = false;
		player = GameObject.FindWithTag("Player");
	}


	// Update is called once per frame
	void Update () {
		if(SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.CAMERAROTATION){
			// rotate grows by 150 × deltaTime, 2.5 a frame at 60 fps, so 50 is reached in about 20
			// frames. The camera turns by the same amount, about 50 degrees.
			if(rotate < 50){
				rotate += rotationAngle * Time.deltaTime;
				if(state == LevelState.LEVELFAIL){
					 // While EmptyBody's local y is below 3, its local z is set to -5 and x and y
					 // are kept.
					 if(GameObject.Find("EmptyBody").transform.localPosition.y < 3){
					GameObject.Find("EmptyBody").transform.localPosition = new Vector3(GameObject.Find("EmptyBody").transform.localPosition.x,
					                                                                   GameObject.Find("EmptyBody").transform.localPosition.y,-5f);
					}
				}else if(state == LevelState.LEVELCOMPLETE){

					transform.RotateAround(player.transform.position,Vector3.up,Time.deltaTime * rotationAngle); 
				}
			}else{
				// isCompleteRotation lets only one delayed call be scheduled: 4.5 s on completion,
				// 1.5 s on failure.
				if(!isCompleteRotation){
					GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().SetFloat("MovementFactor",0);
					isCompleteRotation = true;
					if(state == LevelState.LEVELCOMPLETE){
						Invoke("setIsLevelCompletion",4.5f);
					}else if(state == LevelState.LEVELFAIL){
						Invoke("setIsLevelCompletion",1.5f);
					}
				}
			}

			if(isLevelCompletion){
				// Cleared at once so the state change happens only once.
				isLevelCompletion = false;
				if(state == LevelState.LEVELCOMPLETE){
					GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().SetFloat("MovementFactor",0);
					GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().SetBool("Eat",true);
					Variables.rateCount ++;
					// Every third completion, if the rating flag is unset, goes to RATEUS instead
					// of LEVELCOMPLETE and resets the count.
					if(Variables.rateCount >=3 && !UserPrefs.isRatesUS){
						SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.RATEUS);
						Variables.rateCount = 0;
					}else{
						GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().SetFloat("MovementFactor",0);
						GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().SetBool("Eat",true);
						SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELCOMPLETIONSOUND,GameManager.GameState.LEVELCOMPLETE);
					}
				}else if(state == LevelState.LEVELFAIL){
					GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().SetFloat("MovementFactor",0);
					SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELFAIL,GameManager.GameState.LEVELFAIL);
				}
			}
		}
	}

	public void LevelComplete(){
		if(SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.GAMEPLAY){
			Instantiate(Resources.Load("uGUIMenus/UnInteractable"));
			// CameraDistanceController is disabled before the distance grows by 2, both in the
			// shared Variables value and in SmoothFollow.
			GetComponent<CameraDistanceController> ().enabled = false;
	
			Variables.cameraDistance += 2;
			GetComponent<SmoothFollow> ().myDistance += 2;
			state = LevelState.LEVELCOMPLETE;
			player.GetComponent<PlayerRunningEffectController> ().stopRunEffect ();
			player.GetComponent<PlayerController> ().enabled = false;
			Invoke ("setCameraRotation", 0.1f);
			
			SingeltonBase<GameManager>.Instance.AddCoins(Constants.CHALLENGE_REWARD);
			
			// On the first two levels, stores the player's position, with y fixed to 1, and its heading
			// in the LoinGenration statics.
			if ((UserPrefs.currentLevel == Constants.LEVEL_ONE) || (UserPrefs.currentLevel == Constants.LEVEL_TWO)) {
				LoinGenration.CrocodilePosition = new Vector3(player.transform.position.x, 1, player.transform.position.z);
				LoinGenration.CrocodileRotation = player.transform.eulerAngles;
			}
			SingeltonBase<SoundManager>.Instance.muteMusicExceptEffectSource();
		}
	}


	public void LevelFail(){
		if(SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.GAMEPLAY){
			// Unlike LevelComplete, the state changes immediately and SmoothFollow stays enabled.
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.NONE,GameManager.GameState.CAMERAROTATION);
			anim.SetBool("IsIdle", false);
			anim.SetFloat("MovementFactor",0);
			anim.SetBool("IsDeath",true);
			player.GetComponent<PlayerController>().enabled = false;
			state = LevelState.LEVELFAIL;
		}
	}

	private void setCameraRotation(){
		GetComponent<SmoothFollow>().enabled = false;
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.NONE,GameManager.GameState.CAMERAROTATION);
	}

	private void setIsLevelCompletion(){
		isLevelCompletion = true;
		// Restores normal time speed for the state that follows; the Invoke that calls this waits
		// in scaled time.
		Time.timeScale = 1;
	}
}
