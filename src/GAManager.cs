using UnityEngine;

/// <summary>
/// Analytics: design events are only printed.
/// </summary>
public class GAManager : SingeltonBase<GAManager>
{
	public void LogDesignEvent (string eventName)
	{
		Debug.Log ("[GA] " + eventName);
	}
}
