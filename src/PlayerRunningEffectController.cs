/*
 * Toggles the player's movement effects: the running particle system through its emission flag,
 * and the skid and stealth objects by activating them.
 */
using UnityEngine;

public class PlayerRunningEffectController : MonoBehaviour
{
	public ParticleSystem runningEffect;
	public GameObject SkidEffect;
	public GameObject StealthEffect;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void playRunEffect ()
	{
		runningEffect.enableEmission = true;
	}
	
	public void stopRunEffect ()
	{
		// Clearing first removes particles already emitted, so the trail vanishes at once instead
		// of fading out.
		runningEffect.Clear ();
		runningEffect.enableEmission = false;
	}

	public void playSkidEffect ()
	{
		SkidEffect.SetActive (true);
	}
	
	public void stopSkidEffect ()
	{
		SkidEffect.SetActive (false);
	}
	
	public void playStealthEffect() {
		StealthEffect.SetActive (true);
	}
	
	public void stopStealthEffect() {
		StealthEffect.SetActive (false);
	}
}
