/*
 * Pauses and resumes the in-game controls. pauseGame makes the pause, camera, jump and attack
 * buttons ignore touches and raycasts, and sets the joystick's pause flag and Variables.isPaused.
 * resumeGame reverses each of these steps. The joystick is found by tag in Start, so the
 * Joystick-tagged object must be active then.
 */
using UnityEngine;

public class PauseResume : MonoBehaviour
{

    public GameObject btn_pause;
    public GameObject btn_Camera;
    public GameObject btn_attack;
    public GameObject btn_jump;

    EasyMobileJoystick joyStick;

    void Start()
    {
        joyStick = GameObject.FindWithTag("Joystick").GetComponent<EasyMobileJoystick>();
    }

    public void pauseGame()
    {
        // Turning off both interactable and blocksRaycasts stops the button from responding and
        // lets touches pass through it.
        btn_pause.GetComponent<CanvasGroup>().interactable = false;
        btn_pause.GetComponent<CanvasGroup>().blocksRaycasts = false;


        btn_Camera.GetComponent<CanvasGroup>().interactable = false;
        btn_Camera.GetComponent<CanvasGroup>().blocksRaycasts = false;



        btn_jump.GetComponent<CanvasGroup>().interactable = false;
        btn_jump.GetComponent<CanvasGroup>().blocksRaycasts = false;

        btn_attack.GetComponent<CanvasGroup>().interactable = false;
        btn_attack.GetComponent<CanvasGroup>().blocksRaycasts = false;

        joyStick.pause = true;
        Variables.isPaused = true;

    }

    public void resumeGame()
    {
        // Only resumeGame touches HornAlert.gamePaused; pauseGame leaves it unchanged.
        HornAlert.gamePaused = false;

        btn_pause.GetComponent<CanvasGroup>().interactable = true;
        btn_pause.GetComponent<CanvasGroup>().blocksRaycasts = true;

        btn_Camera.GetComponent<CanvasGroup>().interactable = true;
        btn_Camera.GetComponent<CanvasGroup>().blocksRaycasts = true;

        btn_jump.GetComponent<CanvasGroup>().interactable = true;
        btn_jump.GetComponent<CanvasGroup>().blocksRaycasts = true;

        btn_attack.GetComponent<CanvasGroup>().interactable = true;
        btn_attack.GetComponent<CanvasGroup>().blocksRaycasts = true;

        joyStick.pause = false;
        Variables.isPaused = false;

    }
}
