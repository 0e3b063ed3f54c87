using UnityEngine;

/// <summary>
/// This script is called as soon as any challenges are loaded.It's job is to disable the joystick 
/// while the countdown plays and start the challenge on completion 
/// </summary>
public class ChallengeStartCounterScript : MonoBehaviour
{

    /// <summary>
    /// Refrence to chiild transform. From which animators will be played one after another to simulate countdown
    /// </summary>
    private Animator counterAnimator;

    /// <summary>
    /// The fade group of the child that was just shown; it is hidden again before the next one is
    /// shown.
    /// </summary>
    private CanvasGroup counterCG;

    /// <summary>
    /// The current turn of which animation should play
    /// </summary>
    private int turn;

    private GameObject joyStick;

    /// <summary>
    /// Holds exactly four children, so the object needs at least four children or Start throws.
    /// </summary>
    GameObject[] items = new GameObject[4];


    // Use this for initialization
    void Start()
    {
        // Set the child game objects in their order of usage
        items[0] = this.gameObject.transform.GetChild(0).gameObject;
        // Child order sets the display order of the countdown.
        items[1] = this.gameObject.transform.GetChild(1).gameObject;
        items[2] = this.gameObject.transform.GetChild(2).gameObject;
        items[3] = this.gameObject.transform.GetChild(3).gameObject;

        //the first child object is the countdown briefly "3" animator
        counterAnimator = items[0].GetComponent<Animator>();
        counterAnimator.SetBool("animate",true);

        //after the animator contains its image for 1.5f secs the next function is called .
        //as is this overall process
        Invoke("NextNo", 1.5f);
        // Needs an active object tagged Joystick in the scene, or this returns null and the next
        // line throws.
        joyStick = GameObject.FindWithTag("Joystick");
        joyStick.SetActive(false);

    }

    /// <summary>
    /// Function that is called to cycle through the object.The function calls itself 
    /// as many times as there are child.The process stops when the child are exhausted
    /// and the StartChallenge function is called
    /// </summary>
    void NextNo()
    {
      
        // Stop the current child's animation before moving on, so only the child being shown is
        // animating.
        counterAnimator.SetBool("animate",false);
        counterCG = items[turn].GetComponent<CanvasGroup>();
        counterCG.alpha = 0;
        turn= turn+ 1;
        // Four steps at 1.5 seconds each, so the challenge starts about 6 seconds after Start.
        if(turn<4)
        { 
            counterCG = items[turn].GetComponent<CanvasGroup>();
            counterCG.alpha = 1;
            // the animator of the image to be shown is set .This is false for all the other images 
            counterAnimator = items[ turn].GetComponent<Animator>();

            counterAnimator.SetBool("animate", true);

            Invoke("NextNo", 1.5f);
        }
        else
        {
            // The last child has already been hidden by this point, so nothing is left on screen.
            StartChallenge();
        }
    }

    /// <summary>
    /// once all the child the countdown have been played the method activates the joystick 
    /// and sets the challenge start in motion
    /// </summary>
    private void StartChallenge()
    {
      
            // Re-enable the joystick before starting the challenge so the player can move as soon
            // as it begins.
            joyStick.SetActive(true);
            SingletonForScripts<ChallengeManager>.Instance.startLocationChallenge(Variables.areaID);
           
            // The countdown is destroyed after use, so it has to be instantiated again for each
            // challenge.
            Destroy(gameObject);
        }
    }
