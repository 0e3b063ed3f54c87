using UnityEngine;

/// <summary>
/// This script is called by all physical collectible props which is not for degree decoration but 
/// also appear in first person.
/// Subscribers : All First Person collectible props
/// </summary>
public class DecorationController : MonoBehaviour {

    public Transform positionInHome;

	// Use this for initialization
	void Start () {
        //Called when player goes back to home scene from level and looks for props goind to instxantiate or already collected

        if((bool)UserPrefs.decorationPropsUnlockArray[name] == true)
        {
            
            // Already collected, so the prop goes straight to its home spot without the popup or
            // sound.
            transform.position = positionInHome.position;
            transform.rotation = positionInHome.rotation;
            // Being disabled marks the prop as collected, and OnTriggerEnter checks it so a prop
            // is collected only once.
            GetComponent<DecorationController>().enabled = false;
            transform.FindChild("Sparkle").gameObject.SetActive(false);
            if(name.Equals("MermaidBed"))
            {
                // A bed loaded as already collected gets its sleep function right away, with no
                // delay.
                GetComponent<BedController>().enabled = true;
            }

            setProps();
        }
	}

    /// <summary>
    /// Called when the Kid game object collides with the game object to which the script is attached
    /// It involves making sparkle effect rigid  bodies attached to off and counting of number
    /// of sparkles collected.Once the needed count is reached Achievments are displayed 
    /// </summary>
    /// <param name="other">Other.</param>
    void OnTriggerEnter(Collider other)
    {
        //trigger only if the collider is the Kid
        if (other.gameObject.tag.Equals("Player") && GetComponent<DecorationController>().enabled == true)
        {
            // An achievement(like unlock) scene prefab is loaded
            Object.Instantiate(Resources.Load("uGUIMenus/DecorateHomePopup"));
            SingeltonBase<SoundManager>.Instance.playCollectibleSound(4);
            
            transform.position = positionInHome.position;
            transform.rotation = positionInHome.rotation;
            // Throws a cast error in Start if the entry for this name is missing, so the saved
            // table needs a key for every prop name.
            UserPrefs.decorationPropsUnlockArray[name] = true;

            if(name.Equals("MermaidBed"))
            {
                // Sleep is enabled 3 seconds later, after the popup has been shown.
                Invoke("setSleepFunctionalty",3);
            }

            // Save before disabling, so the collection persists even if the scene changes straight
            // away.
            UserPrefs.Save();
            GetComponent<DecorationController>().enabled = false;
            transform.FindChild("Sparkle").gameObject.SetActive(false);

            setProps();

        }
    }


    /// <summary>
    /// Finds the silhouette by name, which only finds active objects, so a silhouette already
    /// hidden would return null and throw.
    /// </summary>
    private void setProps()
    {
        // based on the decoration prefab which triggered ontriggerenter appropriate silhouet ont he floor is removed
        if (name.Equals("Mirror"))
        {
            GameObject.Find("MirrorSilhoutte").SetActive(false);
        }
        else if (name.Equals("piano"))
        {
            GameObject.Find("PianoSilhoutte").SetActive(false);
        }
        else if (name.Equals("linen_cabinet"))
        {
            GameObject.Find("LinenCabinetSilhoutte").SetActive(false);
        }
        else if (name.Equals("linen_cabinet1"))
        {
            GameObject.Find("LinenCabinetSilhoutte1").SetActive(false);
        }
        else if (name.Equals("Settee"))
        {
            GameObject.Find("SetteeSilhoutte").SetActive(false);
        }
        else if (name.Equals("MermaidBed"))
        {
            GameObject.Find("MermaidBedSilhoutte").SetActive(false);
        }
    }

    private void setSleepFunctionalty()
    {
       
        GetComponent<BedController>().enabled = true;
        
    }

}
