/*
 * While startFade is set, pulses the attached CanvasGroup's alpha up and down between about 0.2
 * and 0.8 each frame; otherwise it holds the alpha at fully transparent.
 */
using UnityEngine;

public class FeedPlayerController : MonoBehaviour
{
    bool fadein;
    bool fadeout;
    private float fadeFactor = 0.8f;
    private CanvasGroup canvas_group;
    public bool startFade;

    // Use this for initialization
    void Start()
    {
        canvas_group = this.GetComponent<CanvasGroup>();
        fadein = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (startFade)
        {
            if (fadeout)
            {
                // At fadeFactor 0.8, alpha falls by 0.8 per second, so dropping from 0.8 to below
                // 0.2 takes about 0.75 seconds.
                canvas_group.alpha -= Time.deltaTime * fadeFactor;
                fadein = false;
                if (canvas_group.alpha < 0.2f)
                {
                    fadein = true;
                    fadeout = false;
                }
            }
            else
            {
                canvas_group.alpha += Time.deltaTime * fadeFactor;
                fadeout = false;
                // Passing 0.8 flips the direction so the following frames fade out.
                if (canvas_group.alpha > 0.8f)
                {
                    fadeout = true;
                    fadein = false;
                }
            }
        }
        else
            canvas_group.alpha = 0.0f;
    }
}
