/*
 * Awards points for a recognized object. The object's exact name selects a fixed score, which is
 * shown as "+ N Points" in the event banner, added to UserPrefs.totalScore, saved, and written to
 * the HUD points label. The ScoreEventManager on the object tagged Tags.manager is fetched first
 * and asked to HideScore once the banner is made visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {
    /// <summary>
    /// Names are compared case-sensitively; for example "VasoB" adds 500 and "GlassA" 5, while any
    /// name not listed leaves the score and UI untouched. The rat case compares the object name
    /// with the Tags.rat string.
    /// </summary>
    public static void AddScore(GameObject obj)
    {
        // This lookup runs on every call before the name check, so it requires an object tagged
        // Tags.manager with a ScoreEventManager in the scene, even for unlisted names.
        ScoreEventManager scoreEventManager = GameObject.FindWithTag(Tags.manager).GetComponent<ScoreEventManager>();

        int eventScore = 0;
        bool isValidObj = false;
        if (obj.name.Equals("Botella"))
        {
            eventScore = 20;
            isValidObj = true;
        }
        else if (obj.name.Equals("bottiglia"))
        {
            eventScore = 50;
            isValidObj = true;
        }
        else if (obj.name.Equals("Bottle"))
        {
            eventScore = 10;
            isValidObj = true;
        }
        else if (obj.name.Equals("WineBottle"))
        {
            eventScore = 30;
            isValidObj = true;
        }
        else if (obj.name.Equals("BowlA"))
        {
            eventScore = 30;
            isValidObj = true;
        }
        else if (obj.name.Equals("DinnerBowl"))
        {
            eventScore = 100;
            isValidObj = true;
        }
        else if (obj.name.Equals("GlassA"))
        {
            eventScore = 5;
            isValidObj = true;
        }
        else if (obj.name.Equals("GlassB"))
        {
            eventScore = 5;
            isValidObj = true;
        }
        else if (obj.name.Equals("Jug"))
        {
            eventScore = 100;
            isValidObj = true;
        }
        else if (obj.name.Equals("Vase"))
        {
            eventScore = 20;
            isValidObj = true;
        }
        else if (obj.name.Equals("VasoA"))
        {
            eventScore = 40;
            isValidObj = true;
        }
        else if (obj.name.Equals("VasoB"))
        {
            eventScore = 500;
            isValidObj = true;
        }
        else if (obj.name.Equals("VasoC"))
        {
            eventScore = 30;
            isValidObj = true;
        }
        else if (obj.name.Equals(Tags.rat))
        {
            eventScore = 100;
            isValidObj = true;
        }

        if (isValidObj)
        {
            isValidObj = false;
            GameObject.FindWithTag(Tags.lbl_EventDescription).GetComponent<Text>().text = "+ " + eventScore.ToString() + " Points";
            GameObject.FindWithTag(Tags.bg_Event).GetComponent<CanvasGroup>().alpha = 1.0f;
            scoreEventManager.HideScore();
            UserPrefs.totalScore += eventScore;
            UserPrefs.Save();
            GameObject.FindWithTag(Tags.hudPoints).GetComponent<Text>().text = UserPrefs.totalScore.ToString();
        }
    }
}
