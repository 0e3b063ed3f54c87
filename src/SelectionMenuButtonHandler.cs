/*
 * Runs the character selection menu. Start hides the selection panel and locks partner buttons by
 * the player's level progress. It then highlights the first character, refreshes the buy panel,
 * and moves the camera in with iTween. onBtnClick dispatches on the sender's name: back, play,
 * unlock and buy popups, rewarded ad, and restore purchases. Separate checks then handle the three
 * character buttons, which swap the highlighted sprite, switch the light, refresh
 * PlayerBuyController and move the camera. Reset and the buy refresh are shared by Start and every
 * character switch.
 */
using UnityEngine;
using System.Collections;
using Prime31;
using UnityEngine.UI;
public class SelectionMenuButtonHandler : MonoBehaviour {
    public GameObject SelectionContainer;
    public GameObject PlayerButton;
    public GameObject Partner1Button;
    public GameObject Partner2Button;
    public GameObject Locked1;
    public GameObject Locked2;
  /// <summary>
  /// Set in Start and used for every sprite swap, so onBtnClick relies on Start having run first.
  /// </summary>
  private ReferenceScript references;

    // Use this for initialization
    void Start()
    {

        SelectionContainer.SetActive(false);
        // The first entry of unlockLevelsArrays gates both partners. A value of 3 locks partner 1
        // (below 4), and a value of 9 leaves partner 1 open but partner 2 locked (below 10).
        if (UserPrefs.unlockLevelsArrays[0] < 4)
        {
            Partner1Button.GetComponent<Button>().interactable = false;
            Locked1.SetActive(true);
        }
        if (UserPrefs.unlockLevelsArrays[0] < 10)
        {
            Partner2Button.GetComponent<Button>().interactable = false;
            Locked2.SetActive(true);
        }
        references = GameObject.FindGameObjectWithTag("Referrer").GetComponent<ReferenceScript>();
        // Reset switches the lights back to the main view before Active1 picks the first
        // character, so only one selection light ends up active.
        Reset();
        PlayerButton.GetComponent<Image>().sprite = references.GetSprite("1Seleted");
        Partner1Button.GetComponent<Image>().sprite = references.GetSprite("2");
        Partner2Button.GetComponent<Image>().sprite = references.GetSprite("3");

        // The container was hidden at the top of Start and is shown again only after the locks and
        // sprites are set.
        SelectionContainer.SetActive(true);
        GameObject.Find("LightSystem").GetComponent<PlayerMenuSelection>().Active1();
        gameObject.GetComponent<PlayerBuyController>().setBuyPanel();
        gameObject.GetComponent<PlayerBuyController>().setButtonsStatus();
        // One Hashtable feeds both MoveTo and RotateTo; each tween reads only its own key plus the
        // shared 5-second time.
        Hashtable cameraArgs = new Hashtable();
        cameraArgs.Add("time", 5);
        cameraArgs.Add("rotation", GameObject.Find("PlayerSelectionCamPos").transform.localEulerAngles);
        cameraArgs.Add("position", GameObject.Find("PlayerSelectionCamPos").transform.position);
        iTween.MoveTo(GameObject.Find("Main Camera"), cameraArgs);
        iTween.RotateTo(GameObject.Find("Main Camera"), cameraArgs);
    }

    void Update()
    {

    }

    public void onBtnClick(GameObject sender)
    {
        if (sender.name.Equals("btn_Back"))
        {
            // The buy popup is looked up first so it can be destroyed when leaving; if it is
            // absent the lookup returns null and the Destroy call is skipped.
            GameObject tempObj = GameObject.FindWithTag("BuyPopup");
            FindObjectOfType<PlayerMenuSelection>().ActiveMain();
            SelectionContainer.SetActive(false);
            if (tempObj != null)
                Destroy(tempObj);
            // Choices are saved before the menu switches back.
            UserPrefs.Save();
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.NONE);
            SingeltonBase<MenuManager>.Instance.SwitchPreviousMenu();

            // The camera tweens back to the Position01 marker over 5 seconds, the reverse of the
            // move done on entering.
            Hashtable args = new Hashtable();
            args.Add("time", 5);
            args.Add("position", GameObject.Find("Position01").transform.position);
            args.Add("rotation", GameObject.Find("Position01").transform.localEulerAngles);
            iTween.RotateTo(GameObject.Find("Main Camera"), args);
            iTween.MoveTo(GameObject.Find("Main Camera"), args);
        }
        else if (sender.name.Equals("btn_Play"))
        {
            // If the stored playerID refers to a character that is not unlocked, selection falls
            // back to index 0 before play starts.
            if (!UserPrefs.playerUnlockArray[UserPrefs.playerID])
            {
                UserPrefs.playerID = 0;
            }
            // A missing object gives null, which Unity's bool conversion treats as false, so
            // Destroy only runs when the object exists.
            if (GameObject.FindGameObjectWithTag("LevelThankyou"))
            {
                Destroy(GameObject.FindGameObjectWithTag("LevelThankyou"));
            }
            SingeltonBase<MenuManager>.Instance.SwitchNextMenu();
            UserPrefs.Save();
        }
        else if (sender.name.Equals("Lock1"))
        {
            // Each lock button spawns its matching unlock prompt prefab, loaded by path from
            // Resources.
            Instantiate(Resources.Load("uGUIMenus/UnlockLevel4"));
        }
        else if (sender.name.Equals("Lock2"))
        {
            Instantiate(Resources.Load("uGUIMenus/UnlockLevel9"));
        }
        else if (sender.name.Equals("btn_Buy"))
        {
            Instantiate(Resources.Load("uGUIMenus/BuyPopup"));
        }
        else if (sender.name.Equals("btn_FreeCoin"))
        {
            // Shows a rewarded video from the named zone and logs the request as an analytics
            // design event.
            UnityAdsHelper.ShowAd("rewardedVideoZone");
            SingeltonBase<GAManager>.Instance.LogDesignEvent("Rewarded Ad:Request");
        }
        else if (sender.name.Equals("btn_Restore"))
        {
       
			// The source flag is set before the restore request so code reacting to the restore
			// can see it was started from this button.
			Variables.isBtnRestoreSource=true;            
            SingeltonBase<StoreManager>.Instance.RestoreCompletedTransactions();    
			SingeltonBase<GAManager>.Instance.LogDesignEvent("PlayerSelection:Store");
            // RestorePurchases is read right after the request is issued; when it is false, a
            // notice is shown and cleared after 2 seconds.
            if (!Variables.RestorePurchases)
            {
                GameObject.Find("NothingtoRestoreImage").GetComponent<Image>().enabled = true;
                GameObject.Find("NothingToRestoreText123").GetComponent<Text>().text = "You dont have anything to restore";
                // Invoke looks the method up by its string name, so renaming DisbaleIt would
                // silently stop the notice from clearing.
                Invoke("DisbaleIt", 2);
            }
        }

        // These checks sit outside the else-if chain, but none of their names match the buttons
        // above, so at most one branch runs per click.
        if (sender.name.Equals("Wolf1"))
        {
            // The sprite with the "Seleted" suffix marks the chosen character; the other two
            // buttons get their plain sprites.
            PlayerButton.GetComponent<Image>().sprite = references.GetSprite("1Seleted");
            Partner1Button.GetComponent<Image>().sprite = references.GetSprite("2");
            Partner2Button.GetComponent<Image>().sprite = references.GetSprite("3");
            Reset();
            SelectionContainer.SetActive(true);
            FindObjectOfType<PlayerMenuSelection>().Active1();
            gameObject.GetComponent<PlayerBuyController>().setBuyPanel();
            gameObject.GetComponent<PlayerBuyController>().setButtonsStatus();
            Hashtable cameraArgs = new Hashtable();
            cameraArgs.Add("time", 5);
            cameraArgs.Add("rotation", GameObject.Find("PlayerSelectionCamPos").transform.localEulerAngles);
            cameraArgs.Add("position", GameObject.Find("PlayerSelectionCamPos").transform.position);
            iTween.MoveTo(GameObject.Find("Main Camera"), cameraArgs);
            iTween.RotateTo(GameObject.Find("Main Camera"), cameraArgs);
        }
        if (sender.name.Equals("Wolf2"))
        {
            PlayerButton.GetComponent<Image>().sprite = references.GetSprite("1");
            Partner1Button.GetComponent<Image>().sprite = references.GetSprite("2Seleted");
            Partner2Button.GetComponent<Image>().sprite = references.GetSprite("3");
            Reset();
            SelectionContainer.SetActive(true);
            FindObjectOfType<PlayerMenuSelection>().Active2();
            gameObject.GetComponent<PlayerBuyController>().setBuyPanel();
            gameObject.GetComponent<PlayerBuyController>().setButtonsStatus();

            Hashtable cameraArgs = new Hashtable();
            cameraArgs.Add("time", 5);
            // Each character has its own camera marker: PlayerSelectionCamPos, p2 and p3.
            cameraArgs.Add("rotation", GameObject.Find("p2").transform.localEulerAngles);
            cameraArgs.Add("position", GameObject.Find("p2").transform.position);
            iTween.MoveTo(GameObject.Find("Main Camera"), cameraArgs);
            iTween.RotateTo(GameObject.Find("Main Camera"), cameraArgs);
        }
        if (sender.name.Equals("Wolf3"))
        {
            PlayerButton.GetComponent<Image>().sprite = references.GetSprite("1");
            Partner1Button.GetComponent<Image>().sprite = references.GetSprite("2");
            Partner2Button.GetComponent<Image>().sprite = references.GetSprite("3Seleted");
            Reset();
            SelectionContainer.SetActive(true);
            FindObjectOfType<PlayerMenuSelection>().Active3();
            gameObject.GetComponent<PlayerBuyController>().setBuyPanel();
            gameObject.GetComponent<PlayerBuyController>().setButtonsStatus();
            Hashtable cameraArgs = new Hashtable();
            cameraArgs.Add("time", 5);
            cameraArgs.Add("rotation", GameObject.Find("p3").transform.localEulerAngles);
            cameraArgs.Add("position", GameObject.Find("p3").transform.position);
            iTween.MoveTo(GameObject.Find("Main Camera"), cameraArgs);
            iTween.RotateTo(GameObject.Find("Main Camera"), cameraArgs);
        }

    }
    /// <summary>
    /// Returns the lights to the main state, then refreshes the buy panel and button states for the
    /// current selection.
    /// </summary>
    void Reset() {
        FindObjectOfType<PlayerMenuSelection>().ActiveMain();
        gameObject.GetComponent<PlayerBuyController>().setBuyPanel();
        gameObject.GetComponent<PlayerBuyController>().setButtonsStatus();
    }
    /// <summary>
    /// Clears the text and hides the image that the restore branch showed.
    /// </summary>
    private void DisbaleIt()
    {
        GameObject.Find("NothingToRestoreText123").GetComponent<Text>().text = string.Empty;
        GameObject.Find("NothingtoRestoreImage").GetComponent<Image>().enabled = false;
    }
}
