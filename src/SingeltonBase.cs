using UnityEngine;

/// <summary>
/// One T per game: Instance is the scene's T, or a new one on its own GameObject when there is none.
/// Managers kept over scene loads (Persistent) mark themselves DontDestroyOnLoad, and a later copy
/// destroys itself; the scene's own managers override Persistent to false.
/// </summary>
public class SingeltonBase<T> : MonoBehaviour where T : MonoBehaviour
{
	static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType<T> ();
				if (instance == null)
					instance = new GameObject (typeof(T).Name).AddComponent<T> ();
			}
			return instance;
		}
	}

	protected virtual bool Persistent { get { return true; } }

	protected virtual void Awake ()
	{
		if (instance == null)
			instance = this as T;
		if (!Persistent)
			return;
		if (instance != this)
			Destroy (this);
		else
			DontDestroyOnLoad (gameObject);
	}
}
