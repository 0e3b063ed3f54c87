/*
 * Gives this object's UI Image a sprite made from one of the assigned textures, chosen by the
 * object's name. Objects with any other name are left unchanged.
 */
using UnityEngine;

public class tempScript : MonoBehaviour {

    public Texture2D img1;
    public Texture2D img2;
    public Texture2D img3;
    public Texture2D img4;

	// Use this for initialization
	void Start () {
        if(gameObject.name.Equals("img1"))
        {
            UnityEngine.UI.Image i = gameObject.GetComponent<UnityEngine.UI.Image>();
            // Takes a fixed 250 by 200 region from the lower-left corner of img1, with a centred
            // pivot.
            i.sprite = Sprite.Create(img1, new Rect(0, 0, 250, 200), new Vector2(0.5f, 0.5f));
        }
        else if (gameObject.name.Equals("img4"))
        {
            UnityEngine.UI.Image i = gameObject.GetComponent<UnityEngine.UI.Image>();
            // Uses the whole of img4.
            i.sprite = Sprite.Create(img4, new Rect(0, 0, img4.width, img4.height), new Vector2(0.5f, 0.5f));
        }
        else if(gameObject.name.Equals("img2"))
        {
            UnityEngine.UI.Image i = gameObject.GetComponent<UnityEngine.UI.Image>();
			// The image's current sprite must exist here, since its texture size sets img2's new
			// dimensions.
			img2.Resize(i.sprite.texture.width, i.sprite.texture.height);
			img2.Apply();
            // The pixels come from img1, cut to img2's new width and height.
            i.sprite = Sprite.Create(img1, new Rect(0, 0, img2.width, img2.height), new Vector2(0.5f, 0.5f));
        }
        else if (gameObject.name.Equals("img3"))
        {
            UnityEngine.UI.Image i = gameObject.GetComponent<UnityEngine.UI.Image>();
            // After the resize, img3 is 250 by 200, so the region below is the same one used for
            // img1.
            img3.Resize(250, 200);
            img3.Apply();
            i.sprite = Sprite.Create(img1, new Rect(0, 0, img3.width, img3.height), new Vector2(0.5f, 0.5f));
        }

	}
}
