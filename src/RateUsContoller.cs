/*
 * Handles the star buttons of the rate-us prompt. A click lights stars up to the button's number.
 * Half a second later it opens the store page, records that the game was rated and closes the
 * prompt.
 */
using UnityEngine;

public class RateUsContoller: MonoBehaviour
{
    GameObject filledStarsPanel;
    GameObject emptyStarsPanel;

    void Start()
    {
        filledStarsPanel = GameObject.Find("FilledStars");
        emptyStarsPanel = GameObject.Find("EmptyStars");
    }

    void Update()
    {

    }

    public void BtnOnClick()
    {

        string buttonName = this.name;
        // The number is the last character of the button's name, so a button whose name ends in 4
        // fills Image1 to Image4 and hides the same empty stars; a non-digit gives -1 and changes
        // no star.
        int BtnNumber = (int)char.GetNumericValue(buttonName[buttonName.Length - 1]);
        for (int i = 1; i <= BtnNumber; i++)
        {
            string temp = "Image" + i;
            filledStarsPanel.transform.FindChild(temp).gameObject.SetActive(true);
        }
        for (int i = 1; i <= BtnNumber; i++)
        {
            string temp = "Image" + i;
            emptyStarsPanel.transform.FindChild(temp).gameObject.SetActive(false);
        }
        Invoke("RateUs", 0.5f);
        Variables.neverRateUs = true;
        
    }

    void RateUs()
    {
        SingeltonBase<GAManager>.Instance.LogDesignEvent("RateUS:Rate");
        if (UserPrefs.isAmazonBuild)
        {
            Application.OpenURL("amzn://apps/android?p=com.example.app");
        }
        else
        {
            Application.OpenURL("market://details?id=com.example.app");
        }
        UserPrefs.isRatesUS = true;
        Destroy(GameObject.FindWithTag("RateUs"));
        SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELCOMPLETE);

    }
    void sendRateUsCall()
    {
        Debug.Log("sendRateUsCall");
        Application.OpenURL("market://details?id=com.example.app");
    }
}
