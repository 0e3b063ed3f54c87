// The start: registers what Unity would load from the build (scenes, Resources prefabs, the asset
// hooks) and loads the first scene; Quit sends what Unity sends when the game ends.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class GameHost
{
	public static void Start()
	{
		SceneManager.Register("MenuScene", 1, MenuScene.Build);
		SceneManager.Register("WolfGame_Play", 2, PlayScene.Build);
		MenuScene.RegisterPrefabs();
		PlayScene.RegisterPrefabs();
		Animator.StateHook = Hooks.PlayerState;
		Application.LoadLevel("MenuScene");
		// The load happens at the end of the first frame; the second is the menu's first (Start).
		Engine.Frame();
		Engine.Frame();
	}

	// Unity's quit: every active object gets OnApplicationQuit.
	public static void Quit()
	{
		foreach (GameObject go in Object.FindObjectsOfType<GameObject>())
			go.SendMessage("OnApplicationQuit", SendMessageOptions.DontRequireReceiver);
	}
}
