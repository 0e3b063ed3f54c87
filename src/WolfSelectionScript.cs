/*
 * Runs a three-wolf selection screen in which clicking a wolf walks the previous choice out of
 * view and brings the clicked one to the camera spot. Init must run after Start has found the
 * wolves, and it places the saved choice in front. A click starts two iTween chains whose
 * completion callbacks, together with Invoke timers, reset the animator flags and clear the flags
 * that block further clicks. Setting backToMainMenu makes every later callback return at once, so
 * a chain stops wherever it stands.
 */
using UnityEngine;
using System.Collections;

public class WolfSelectionScript : MonoBehaviour {

	public GameObject camViewPos;
    public GameObject camPos;
    /// <summary>
    /// Indexed 0 to 2 by wolf number; the slot arrays below share the same indexing.
    /// </summary>
    private GameObject[] Wolves;
    public GameObject[] RespawnPositions;
    public GameObject[] WolfPositions;
    private int currWolf;
    private int prevWolf;
    private GameObject wolfObject;
	public bool initialized = false;
	private Hashtable iTweenArgs;
	/// <summary>
	/// Is true once a wolf stands at the camera spot. It is cleared on each accepted click and set
	/// again only when that wolf's tween finishes, so clicks made meanwhile are ignored.
	/// </summary>
	private bool wolfInFront = false;
    /// <summary>
    /// Stays true from the start of the previous wolf's exit until it is back in its slot.
    /// </summary>
    private bool isLocomotive = false;
    private CanvasGroup unlockCG;
    private CanvasGroup lockCG;
    public bool backToMainMenu = false;
    private GameObject smokeEffect;
	
	public static WolfSelectionScript instance;
	
	void Awake()
	{
		// Only the first instance is kept in the static field; later ones leave it unchanged.
		if (instance == null) instance = this;
		Wolves = new GameObject[3];
	}

    void Start()
    {
        backToMainMenu = false;
        smokeEffect = Resources.Load("Effects/WolfSelectionSmokeEffect") as GameObject;
        Wolves[0] = GameObject.Find("Wolf_1");
        Wolves[1] = GameObject.Find("Wolf_2");
        Wolves[2] = GameObject.Find("Wolf_3");
    }

	public void Init()
    {
        Wolves[0].transform.position = WolfPositions[0].transform.position;
        Wolves[1].transform.position = WolfPositions[1].transform.position;
        Wolves[2].transform.position = WolfPositions[2].transform.position;
        // The saved wolf is moved from its slot to the camera spot, overriding the assignment just
        // above.
        Wolves[UserPrefs.playerID].transform.position = camViewPos.transform.position;

        currWolf = UserPrefs.playerID;
        // This value is overwritten before any use, because each accepted click copies currWolf
        // into prevWolf first.
        prevWolf = 0;
		wolfInFront = true;
	}

	void Update () 
	{
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                GameObject temp = hit.collider.gameObject;

                if (temp.tag == "Player")
                {
                    if (wolfInFront == true)
                    {
                        // Clicking the wolf already in front, or clicking while the previous wolf
                        // is still walking back, does nothing.
                        if (temp.name.Equals(Wolves[currWolf].name) || isLocomotive)
                            return;
                        wolfObject = temp;
                        wolfInFront = false;
                        // The outgoing wolf must be recorded before MoveOutOfFocus, which reads
                        // prevWolf.
                        prevWolf = currWolf;
                        MoveOutOfFocus();


                        // A name outside Wolf_1 to Wolf_3 leaves currWolf equal to prevWolf, so
                        // that wolf's index is the one that gets saved.
                        switch (wolfObject.name)
                        {
                            case "Wolf_1":
                                currWolf = 0;
                                break;
                            case "Wolf_2":
                                currWolf = 1;
                                break;
                            case "Wolf_3":
                                currWolf = 2;
                                break;
                        }

                        UserPrefs.playerID = currWolf;
                        UserPrefs.Save();

                        GameObject manager = GameObject.FindWithTag("PlayerSelectionMenu");
                        if (manager != null)
						{
                            manager.GetComponent<PlayerSelectionListener>().SetStats(currWolf);
                        }

                        iTweenArgs = new Hashtable();
                        iTweenArgs.Add("time", 4);
                        iTweenArgs.Add("position", camViewPos.transform.position);
                        iTweenArgs.Add("oncompletetarget", this.gameObject);
                        iTweenArgs.Add("oncomplete", "InFront");

                        // The chosen wolf walks to the camera spot over 4 seconds, and InFront
                        // re-enables selection when it arrives.
                        iTween.MoveTo(wolfObject, iTweenArgs);

                        Animator anim = wolfObject.GetComponent<Animator>();
                        anim.SetBool("IsIdle", false);
                        anim.SetBool("IsLocomotion", true);

                        // Only wolf 0 gets its "Speed" parameter set here.
                        if (currWolf == 0)
                        {
                            anim.SetFloat("Speed", 1.0f);
                        }

                        // The idle animation resumes after 1.5 seconds, even though the move runs
                        // for 4.
                        Invoke("stopPlayer", 1.5f);
                    }
                }

            }
        }
	}

    /// <summary>
    /// Acts on wolfObject, the last wolf clicked.
    /// </summary>
    private void stopPlayer()
    {
        if (backToMainMenu)
            return;
        Animator anim = wolfObject.GetComponent<Animator>();
        anim.SetBool("IsIdle", true);
        anim.SetBool("IsLocomotion", false);
    }

    private void stopPrevPlayer()
    {
        if (backToMainMenu)
            return;
        Animator anim = Wolves[prevWolf].GetComponent<Animator>();
        anim.SetBool("IsIdle", true);
        anim.SetBool("IsLocomotion", false);
    }

	private void MoveOutOfFocus()
    {
        if (backToMainMenu)
            return;
        Animator anim = Wolves[prevWolf].GetComponent<Animator>();
        anim.SetBool("IsIdle", false);
        anim.SetBool("IsLocomotion", true);

        if (prevWolf == 0)
        {
            anim.SetFloat("Speed", 1.0f);
        }

        iTweenArgs = new Hashtable();
        Vector3 moveBack = Wolves[prevWolf].transform.position;
        // Keeps the wolf's x and y and pulls its z to 5 units short of the camera object's z, for
        // example z = 5 when camPos.z is 10.
        moveBack.z = camPos.transform.position.z - 5f;

        iTweenArgs.Add("time", 2);
        iTweenArgs.Add("position", moveBack);
        iTweenArgs.Add("oncomplete", "MoveToOriginalPosition");
        iTweenArgs.Add("oncompletetarget", this.gameObject);

        iTween.MoveTo(Wolves[prevWolf], iTweenArgs);
        isLocomotive = true;
    }

    private void MoveToOriginalPosition()
    {
        if (backToMainMenu)
            return;

        // The wolf jumps to its respawn point before walking back to its slot.
        Wolves[prevWolf].transform.position = RespawnPositions[prevWolf].transform.position;

        // The smoke delay depends on the wolf: 0.25 s for wolf 0, 0.15 s for wolf 1 and 0.2 s for
        // any other.
        if (prevWolf == 0)
        {
            Invoke("showSmoke", 0.25f);
        }
        else if (prevWolf == 1)
        {
            Invoke("showSmoke", 0.15f);
        }
        else
        {
            Invoke("showSmoke", 0.2f);
        }

        iTweenArgs = new Hashtable();
        iTweenArgs.Add("time", 2);
        iTweenArgs.Add("position", WolfPositions[prevWolf].transform.position);
        iTweenArgs.Add("oncompletetarget", this.gameObject);
        iTweenArgs.Add("oncomplete", "NotLocomotive");

        iTween.MoveTo(Wolves[prevWolf], iTweenArgs);
        // With the 2-second walk, idle resumes after 1.5 seconds, shortly before NotLocomotive
        // allows the next click.
        Invoke("stopPrevPlayer", 1.5f);
    }

    private void showSmoke()
    {
        if (backToMainMenu)
            return;

        // The smoke appears where the wolf is at the moment the timer fires, using the prefab's
        // own rotation.
        Instantiate(smokeEffect, Wolves[prevWolf].transform.position, smokeEffect.transform.rotation);
    }

    private void NotLocomotive()
    {
        if (backToMainMenu)
            return;

        isLocomotive = false;
    }

    private void InFront()
    {
        if (backToMainMenu)
            return;

        wolfInFront = true;
    }
}
