/*
 * Shows the two partner menu objects according to progress. While GameManager.isStartd is false,
 * Start hides both and sets the flag. The first menu then appears once
 * UserPrefs.unlockLevelsArrays[0] exceeds 3, and the second once it exceeds 9.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class PartnerEnableOrDisable : MonoBehaviour
{
    public GameObject p1;
    public GameObject p2;
    public void Start()
    {
        // Find returns only active objects; if the name is not found, the inspector-assigned value
        // stays.
        if (GameObject.Find("PartNer_Menu 1"))
        {
            p1 = GameObject.Find("PartNer_Menu 1");

        }
        if (GameObject.Find("PartNer_Menu 2"))
        {
            p2 = GameObject.Find("PartNer_Menu 2");
        }

        if (!SingeltonBase<GameManager>.Instance.isStartd)
        {
            p1.SetActive(false);
            p2.SetActive(false);
            SingeltonBase<GameManager>.Instance.isStartd = true;
        }

        if(UserPrefs.unlockLevelsArrays[0] > 3)
        {
            p1.SetActive(true);
        }

        if (UserPrefs.unlockLevelsArrays[0] > 9)
        {
            p2.SetActive(true);
        }
    }
	void Update ()
    {
		
	}
}
