using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows tutorial hints: an attack hint on the first level and a radar and jump hint on the
/// second. The radar is kept off until gameplay begins.
/// </summary>
public class TutorialDetector : MonoBehaviour
{
    Image AttackButtonImage;
    Image JumpButtonImage;

    Text jumpText;
    Text attackText;

    /// <summary>
    /// Counts attack hints shown. On the first level only the first enemy contact shows one.
    /// </summary>
    int attackHintCount;
	bool gameplayStarted;
    // Use this for initialization
    void Awake()
    {
        attackHintCount = 0; //number of attacks count
        // Needs a Radar in the scene when Awake runs.
        GameObject.FindObjectOfType<Radar>().enabled = false;
        
        if(UserPrefs.currentLevel == Constants.LEVEL_ONE)
        {
            AttackButtonImage = GameObject.Find("AttackNowImage").GetComponent<Image>();
            attackText = GameObject.Find("AttackNowText").GetComponent<Text>();
            JumpButtonImage = GameObject.Find("JumpNowImage").GetComponent<Image>();
            jumpText = GameObject.Find("JumpNowText").GetComponent<Text>();

        }
    }

    //Turns the radar on and shows its hint on the second level
    void EnableRadar()
    {
        GameObject.FindObjectOfType<Radar>().enabled = true;
        if (UserPrefs.currentLevel == Constants.LEVEL_TWO)
        {
            // The radar hint shows only on the second level and hides after 2.5 seconds.
            GameObject.Find("RadarImage").GetComponent<Image>().enabled = true;
            GameObject.Find("RadarText").GetComponent<Text>().enabled = true;
            Invoke("DisbaleRadarTutorial", 2.5f);
        }
    }

    void DisbaleRadarTutorial()
    {
        GameObject.Find("RadarImage").GetComponent<Image>().enabled = false;
        GameObject.Find("RadarText").GetComponent<Text>().enabled = false;
    }

	// Update is called once per frame
	void Update () {
        // gameplayStarted makes this run once, on the first frame the game is in GAMEPLAY. The radar
        // turns on 2 seconds later.
        if (!gameplayStarted && SingeltonBase<GameManager>.Instance.GetCurrentGameState() == GameManager.GameState.GAMEPLAY)
        {
            gameplayStarted = true;
            Invoke("EnableRadar", 2f);
            // The jump hint objects are found here as well, so on levels other than the first
            // they are found once gameplay starts.
            JumpButtonImage = GameObject.Find("JumpNowImage").GetComponent<Image>();
            jumpText = GameObject.Find("JumpNowText").GetComponent<Text>();
        }
	}

    void OnTriggerStay(Collider collide)
    {
        if(UserPrefs.currentLevel == Constants.LEVEL_ONE && attackHintCount ==0 && collide.gameObject.CompareTag("Enemy"))
        {
            
            attackHintCount++;
            
            AttackButtonImage.enabled = true;
            attackText.enabled = true;
            
            Invoke("DisableNow", 2.5f);
        }

        // Repeats on every stay frame near a dead enemy, so each frame queues another DisableJump.
        if(UserPrefs.currentLevel == Constants.LEVEL_TWO && collide.gameObject.CompareTag("Enemy"))
        {
            if(collide.gameObject.GetComponent<EnemyHealth>().checkDeath()){
                JumpButtonImage.enabled = true;
                jumpText.enabled = true;              
                Invoke("DisableJump", 4.5f);
            }
        }
    }

    void DisableNow()
    {
        AttackButtonImage.enabled = false;
        attackText.enabled = false;
    }

    void DisableJump()
    {
        JumpButtonImage.enabled = false;
        jumpText.enabled = false;
    }
}
