using UnityEngine;

/// <summary>
/// Shows the background behind a popup's sub menu.
/// </summary>
public class SubMenuManager : SingeltonBase<SubMenuManager>
{
	public GameObject background;

	protected override bool Persistent { get { return false; } }

	public void EnableBackground ()
	{
		background.SetActive (true);
	}
}
