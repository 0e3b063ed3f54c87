/*
 * Lowers the alpha of this renderer's material colour every frame and writes the colour back to
 * the material.
 */
using UnityEngine;

public class fadeOutText : MonoBehaviour {
    private bool fadeIn;
    private bool fadeOut;
    /// <summary>
    /// minAlpha and maxAlpha are not read anywhere in this class.
    /// </summary>
    private float fadeSpeed = 0.01f, minAlpha, maxAlpha = 1f;
    private Color color;

    void Awake()
    {
        // The colour is kept as a copy, so Update must assign it back for each change to show.
        color = GetComponent<Renderer>().material.color;
    }

	// Use this for initialization
	void Start () {
        fadeOut = true;
	}
	
	// Update is called once per frame
	void Update () {
        if (fadeOut)
            FadeOut();
        GetComponent<Renderer>().material.color = color;
	}

    void FadeOut()
    {
        // Each frame removes 0.01, so an alpha of 1 reaches 0 after 100 frames. No lower bound is
        // applied.
        color.a -= fadeSpeed;

    }
}
