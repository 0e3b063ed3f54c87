/*
 * Runs the out-of-coins panel, which acts as a video-ad panel when isAdsMenu is set. Start
 * disables a button named btn_Back if one exists, and Home, Cancel and Get More enable it again.
 * Get More checks GameManager's previous state and destroys the menu object that belongs to it. It
 * then re-enters that state and switches to STORE, in that order. Cancel and Close remove the
 * panel and return GameManager to its previous state.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelOutofCoinsListener : MonoBehaviour
{
    /// <summary>
    /// Looked up once by name in Start and may be null, so each use is guarded.
    /// </summary>
    GameObject btnBack;
    /// <summary>
    /// Chooses which tag Close destroys, VideoAd or LevelOutOfCoins, and whether Home reloads
    /// MenuScene or only removes the ad panel.
    /// </summary>
    public bool isAdsMenu;

    void Start()
    {
        btnBack = GameObject.Find("btn_Back");
        if(btnBack!=null)
            btnBack.GetComponent<Button>().interactable = false;
    }

    public void OnHomeBtnClick()
    {
        if(btnBack!=null)
            btnBack.GetComponent<Button>().interactable = true;
        GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.MAINMENU);
        // With isAdsMenu set, only the VideoAd object goes after the MAINMENU state change and no
        // scene loads; otherwise MenuScene is loaded.
        if (isAdsMenu)
        {
            Destroy(GameObject.FindWithTag("VideoAd"));
        }
        else
        {
            Application.LoadLevel("MenuScene");
        }
    }

    public void OnCancelBtnClick()
    {
        if(btnBack!=null)
            btnBack.GetComponent<Button>().interactable = true;
        Close();
    }

    public void OnGetMoreBtnClick()
    {
        if (btnBack != null)
            btnBack.GetComponent<Button>().interactable = true;

        // Each branch pairs a previous state with the tag of the object it destroys;
        // GetPreviousGameState is called again for each comparison.
        if (GameManager.Instance.GetPreviousGameState() == GameManager.GameState.CRASHED)
        {
            GAManager.Instance.LogDesignEvent("PlayArea:LevelCrash:Store");
            Destroy(GameObject.FindWithTag("LevelOutOfCoins"));
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.CRASHED);
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.STORE);
        }
        else if (GameManager.Instance.GetPreviousGameState() == GameManager.GameState.TIMEOVER)
        {
            GAManager.Instance.LogDesignEvent("PlayArea:LevelTimeUp:Store");
            Destroy(GameObject.FindWithTag("LevelOutOfCoins"));
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.TIMEOVER);
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.STORE);
        }
        else if (GameManager.Instance.GetPreviousGameState() == GameManager.GameState.VEHICLESELECTIONMENU)
        {
            // In this branch and the next two, only the underlying menu is destroyed by tag; the
            // LevelOutOfCoins object is not.
            Destroy(GameObject.FindWithTag("VehicleSelectionMenu"));
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.VEHICLESELECTIONMENU);
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.STORE);
        }
        else if (GameManager.Instance.GetPreviousGameState() == GameManager.GameState.EPISODEMENU)
        {
            Destroy(GameObject.FindWithTag("EpisodeMenu"));
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.EPISODEMENU);
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.STORE);
        }
        else if (GameManager.Instance.GetPreviousGameState() == GameManager.GameState.LEVELSELECTIONMENU)
        {
            Destroy(GameObject.FindWithTag("LevelSelectionMenu"));
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELSELECTIONMENU);
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.STORE);
        }
        else if (GameManager.Instance.GetPreviousGameState() == GameManager.GameState.EVOLVEMENU)
        {
            // For the evolve and family menus, both that menu and the LevelOutOfCoins panel are
            // destroyed.
            Destroy(GameObject.FindWithTag("EvolveMenu"));
            Destroy(GameObject.FindWithTag("LevelOutOfCoins"));
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.EVOLVEMENU);
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.STORE);
        }
     
        else if (GameManager.Instance.GetPreviousGameState() == GameManager.GameState.FAMILYMENU)
        {
            Destroy(GameObject.FindWithTag("FamilyMenu"));
            Destroy(GameObject.FindWithTag("LevelOutOfCoins"));
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.FAMILYMENU);
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.STORE);
        }

        else
        {
            // Any previous state not listed above removes the panel and goes straight to STORE.
            Destroy(GameObject.FindWithTag("LevelOutOfCoins"));
            GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.STORE);
        }
    }


    /// <summary>
    /// Also reached from OnCancelBtnClick. It removes whichever panel isAdsMenu selects and returns
    /// GameManager to its previous state; btn_Back is not touched here.
    /// </summary>
    public void Close()
    {
        if (!isAdsMenu)
        {
            Destroy(GameObject.FindWithTag("LevelOutOfCoins"));
        }
        else
        {
            Destroy(GameObject.FindWithTag("VideoAd"));
        }
        GameManager.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.Instance.GetPreviousGameState());
    }

}
