/*
 * Handles the buttons of a rate-us prompt, with each button identified by its GameObject name.
 * Start pauses the game through the PauseResume component on "Manager" and disables the main
 * camera's Radar, and BtnOnClick resumes the game first. Never, Later and Cancel log an analytics
 * event, destroy the panel tagged "RateUs" and move the game to the level-complete state; Never
 * also stores the rated flag. Review and the star buttons schedule RateUs half a second later,
 * which opens the store page and closes the panel.
 */
using UnityEngine;

public class LevelRateUsListener : MonoBehaviour
{
	GameObject starsPanel, manager;

	void Start()
    {
        manager = GameObject.Find("Manager");
        starsPanel = GameObject.FindWithTag("StarsPanel");
        
        if (gameObject.name.Equals("btn_Never"))
        {
            SubMenuManager.Instance.EnableBackground();
        }
        manager.GetComponent<PauseResume>().pauseGame();
        Camera.main.GetComponent<Radar>().enabled = false;
    }

    public void BtnOnClick()
    {
        manager.GetComponent<PauseResume>().resumeGame();

        if (name.Equals("btn_Never"))
        {
            GAManager.Instance.LogDesignEvent("RateUS:Never");
            Destroy((GameObject.FindWithTag("RateUs")));
            Variables.neverRateUs = true;
            UserPrefs.isRatesUS = true;
            UserPrefs.Save();
            GameManager.Instance.ChangeState(GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
        }
        else if (name.Equals("btn_Later"))
        {
            GAManager.Instance.LogDesignEvent("RateUS:Later");
            Destroy((GameObject.FindWithTag("RateUs")));
            GameManager.Instance.ChangeState(GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
        }
        else if (name.Equals("btn_Cancel"))
        {
            GAManager.Instance.LogDesignEvent("RateUS:Cancel");
            Destroy((GameObject.FindWithTag("RateUs")));
            GameManager.Instance.ChangeState(GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
        }
        else if (name.Equals("btn_Review"))
        {
            // Invoke finds RateUs by its string name, so renaming that method breaks this call
            // without any compile error.
            Invoke("RateUs", 0.5f);
            UserPrefs.isRatesUS = true;
            UserPrefs.Save();
        }
        else
        {
            string buttonName = name;
            // Star buttons end in a digit that gives the rating: a name ending in '4' yields 4, so
            // Image1 through Image4 are switched on. For a non-digit, GetNumericValue returns -1
            // and the loop runs zero times.
            int numOfStarScored = (int)(char.GetNumericValue(buttonName[buttonName.Length - 1]));
            for (int count = 1; count <= numOfStarScored; count++)
            {
                string imageName = "Image" + count;
                starsPanel.transform.FindChild(imageName).gameObject.GetComponent<UnityEngine.UI.Toggle>().isOn = true;
            }
            // Only the first rating opens the store page; after that isRatesUS is already true, so
            // later ratings just light the stars.
            if (!UserPrefs.isRatesUS)
            {
                Invoke("RateUs", 0.5f);
            }
            UserPrefs.isRatesUS = true;
            UserPrefs.Save();
        }
	}

	private void RateUs()
	{
		manager.GetComponent<PauseResume>().resumeGame();
		GAManager.Instance.LogDesignEvent("RateUS:Rate");
        // The UserPrefs build flag picks which store URL scheme is opened; both branches lead to
        // the app's store listing.
        if(UserPrefs.isAmazonBuild)
        {
            Application.OpenURL("amzn://apps/android?p=com.brilaro.wolf.pack.attack2016");
        }
        else
        {
            Application.OpenURL("market://details?id=com.brilaro.wolf.pack.attack2016");
        }
        UserPrefs.isRatesUS = true;
        GameManager.Instance.ChangeState(GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
        Destroy((GameObject.FindWithTag("RateUs")));
    }	

	private void sendRateUsCall()
	{
		Debug.Log ("sendRateUsCall");
		Application.OpenURL ("market://details?id=com.brilaro.wolf.pack.attack2016");
	}
}
