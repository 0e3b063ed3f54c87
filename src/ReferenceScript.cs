using UnityEngine;

/// <summary>
/// The Referrer's sprites, looked up by name (e.g. "1Seleted", "sleep-up").
/// </summary>
public class ReferenceScript : MonoBehaviour {

	public Sprite[] sprites;

	/// <summary>
	/// The first sprite named id, or null when there is none.
	/// </summary>
	public Sprite GetSprite(string id)
	{
		if (sprites != null)
		{
			foreach (Sprite s in sprites)
			{
				if (s != null && s.name == id)
					return s;
			}
		}
		return null;
	}
}
