/*
 * Turns this object, whose first child is a direction marker, toward an enemy, or toward the den
 * while the cougar detector reports something held in its mouth.
 */
using UnityEngine;

public class enemyDirection : MonoBehaviour {

    /// <summary>
    /// Cleared in Start for levels above five; once cleared, FixedUpdate does nothing.
    /// </summary>
    public bool isActive;
    /// <summary>
    /// Not read anywhere in this class.
    /// </summary>
    private bool getEnemy;
    private GameObject targetEnemy;

    // Use this for initialization
    void Start () {
        // The marker is shown only up to the fifth level. From the sixth on it stays inactive.
        if(UserPrefs.currentLevel > Constants.LEVEL_FIVE)
        {
            gameObject.transform.GetChild(0).gameObject.SetActive(false);
            isActive = false;
        }
        else
        {
            gameObject.transform.GetChild(0).gameObject.SetActive(true);
            isActive = true;
        }
	}
	
	void FixedUpdate () {
        if(isActive)
        {
            // When there is no target, the marker is hidden and a new search runs, so the marker
            // stays off until an enemy exists.
            if(targetEnemy == null)
            {
                gameObject.transform.GetChild(0).gameObject.SetActive(false);
                targetEnemy = LookForEnemy();
            }
            // This check comes before the enemy branch, so carrying an object always points the
            // marker toward the den, even with a target.
            if(GameObject.FindGameObjectWithTag("CougarDetect").GetComponent<NPCDetectorCougarEdition>().GrabedObejctInMouth != null)
            {
                transform.LookAt(GameObject.FindGameObjectWithTag("Den").transform.position);
            }
            else if(targetEnemy != null)
            {
                // Shows the marker again once a target has been found.
                if(!gameObject.transform.GetChild(0).gameObject.activeInHierarchy)
                {
                    gameObject.transform.GetChild(0).gameObject.SetActive(true);
                }
                // Once the target reports death, it is replaced by a fresh search rather than
                // being pointed at.
                if(!targetEnemy.GetComponent<EnemyHealth>().checkDeath())
                {
                    transform.LookAt(targetEnemy.transform.position);
                }
                else
                {
                    targetEnemy = LookForEnemy();
                }
            }
        }
	}

    /// <summary>
    /// Returns the first object tagged "Enemy", or null when there is none.
    /// </summary>
    GameObject LookForEnemy()
    {
        GameObject[] enemys = GameObject.FindGameObjectsWithTag("Enemy");
        foreach(GameObject e in enemys)
        {
            return e;
        }
        return null;
    }
}
