using UnityEngine;

public class AdsShowMethod : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // The first start shows no ad. Every later start shows one while the counter stays
        // nonzero.
        if(Constants.AdsCounter == 0){
            Constants.AdsCounter = 1;
        }
        else{
            SingeltonBase<AdsManager>.Instance.ShowMopubAdOnLevelEnd();
            // DisplayAd runs 5 seconds after the level-end ad.
            Invoke("RequestForLoadAds", 5.0f);
        }		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void RequestForLoadAds(){
        SingeltonBase<AdsManager>.Instance.DisplayAd();
    }
}
