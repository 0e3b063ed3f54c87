using UnityEngine;
using RAIN.Core;

public class DenLevelComplete : MonoBehaviour
{
    private bool gotObject=false;
    void Start()
    {
        // A Kid is spawned only in the second and third levels, so the Kid checks below find nothing
        // in other levels.
        if (UserPrefs.currentLevel == Constants.LEVEL_TWO || UserPrefs.currentLevel == Constants.LEVEL_THREE)
        {
            Instantiate(Resources.Load("Kid"),transform.position,Quaternion.identity);
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag.Contains("Enemy"))
        {
            if (other.GetComponent<EnemyHealth>().GrabAble)
            {
                //placeholder for placing all hunted animal at same location
                if (other.gameObject.name == "Hare")
                {
                    other.gameObject.transform.position = this.gameObject.transform.position;
                }
                if (GameObject.FindGameObjectWithTag("Kid"))
                {
                    GameObject.FindGameObjectWithTag("Kid").GetComponentInChildren<AIRig>().AI.WorkingMemory.SetItem<GameObject>("Enemy", other.gameObject);
                }
                GameObject.FindGameObjectWithTag("Player").GetComponentInChildren<NPCDetectorCougarEdition>().SetFree();
                // Clearing GrabAble stops the same prey from being counted again while it lingers
                // for 6 seconds before being destroyed.
                other.GetComponent<EnemyHealth>().GrabAble = false;

                // Counts down toward mission completion, with no lower bound.
                Variables.currentMissionCount--;
                GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>().setPreyCount();
                Destroy(other.gameObject,6);
            }
        }
    }
}
