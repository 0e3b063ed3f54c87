using UnityEngine;
using System.Collections;

/// <summary>
/// Walks the menus of its scene in order (menus[0] the main menu, then the wolf selection menu);
/// going on past the last one loads the gameplay of the current episode.
/// </summary>
public class MenuManager : SingeltonBase<MenuManager>
{
	public GameObject[] menus = new GameObject[0];
	public bool isVehicleMenuPresent = true;
	int currentMenu;

	protected override bool Persistent { get { return false; } }

	public void SwitchNextMenu ()
	{
		if (currentMenu + 1 < menus.Length) {
			ShowMenu (currentMenu + 1);
			if (WolfSelectionScript.instance != null) {
				WolfSelectionScript.instance.backToMainMenu = false;
				WolfSelectionScript.instance.Init ();
			}
		} else {
			if (UserPrefs.currentLevel == Constants.LEVEL_ONE)
				Constants.currentLevelType = Constants.LevelType.SHOUTING_MAN_KILLING;
			Variables.currentMissionCount = Constants.totalFoodPerLevel[UserPrefs.currentEpisode - 1, UserPrefs.currentLevel];
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.GameState.LOADING);
			StartCoroutine (WaitAndLoad (1.0f));
		}
	}

	public void SwitchPreviousMenu ()
	{
		if (currentMenu == 0)
			return;
		ShowMenu (currentMenu - 1);
		if (WolfSelectionScript.instance != null)
			WolfSelectionScript.instance.backToMainMenu = true;
	}

	void ShowMenu (int index)
	{
		menus[currentMenu].SetActive (false);
		currentMenu = index;
		menus[currentMenu].SetActive (true);
		SingeltonBase<GameManager>.Instance.ChangeState (index == 0 ? GameManager.GameState.MAINMENU : GameManager.GameState.VEHICLESELECTIONMENU);
	}

	/// <summary>
	/// Loads the current episode's gameplay scene after delay seconds. The wait runs on this
	/// MenuManager, so it survives the caller being destroyed.
	/// </summary>
	public IEnumerator LoadScene (float delay)
	{
		StartCoroutine (WaitAndLoad (delay));
		yield break;
	}

	IEnumerator WaitAndLoad (float delay)
	{
		yield return new WaitForSeconds (delay);
		if (UserPrefs.currentEpisode == 3)
			Application.LoadLevel (Constants.SCENE_EPISODE3);
		else if (UserPrefs.currentEpisode == 2)
			Application.LoadLevel (Constants.SCENE_EPISODE2);
		else
			Application.LoadLevel (Constants.SCENE_EPISODE1);
	}
}
