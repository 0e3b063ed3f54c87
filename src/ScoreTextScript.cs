using UnityEngine;

public class ScoreTextScript : MonoBehaviour {

    public float fadeTime = 1.0f;
    private float startTime;

    // Use this for initialization
    void Start () {
        startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
        //move up the text on the y axis
        transform.Translate(0, Time.deltaTime * 1, 0);

        //set the alpha for the text, for fading effect
        float alpha = 1 - ((Time.time - startTime) / fadeTime);

        GetComponent<TextMesh>().color = new Color(1, 1, 1, alpha);

        //destroy this gameobject if the text alpha value is zero or negative
        if (alpha <= 0) {
            Destroy(gameObject);
        }
	}
}
