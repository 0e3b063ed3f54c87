// The gameplay's uGUIMenus popup prefabs, built in code: each root tagged as the listeners look it up,
// its listener script, and its buttons named as the listeners branch on, each button's persistent call
// going to its listener (Build.Wire) the way the prefab file holds it.
using UnityEngine;
using UnityEngine.UI;
using B = Build;

public static class Popups
{
	public static void Register()
	{
		Resources.Register("uGUIMenus/LevelComplete", LevelComplete);
		Resources.Register("uGUIMenus/LevelFail", LevelFail);
		Resources.Register("uGUIMenus/LevelExit", LevelExit);
		Resources.Register("uGUIMenus/RateUs", RateUs);
		Resources.Register("uGUIMenus/LevelOutOfCoins", OutOfCoins);
		Resources.Register("uGUIMenus/LevelSkip", () => Placeholder("LevelSkip", "Skip this level for 50 coins (placeholder popup)"));
		Resources.Register("uGUIMenus/Store", () => Placeholder("Store", "Store (placeholder popup)"));
		Resources.Register("uGUIMenus/Loading", () => Placeholder("Loading", "Loading..."));
		Resources.Register("uGUIMenus/MissionObj", MissionObj);
		Resources.Register("uGUIMenus/QuestComplete", QuestComplete);
		Resources.Register("uGUIMenus/FeedPlayer", FeedPlayer);
		Resources.Register("uGUIMenus/QuestPickPanel", QuestPickPanel);
		Resources.Register("uGUIMenus/DecorateHomePopup", DecorateHome);
		// A full-screen overlay (its own Image) that takes every touch meant for what is under it.
		Resources.Register("uGUIMenus/UnInteractable", () => Root("UnInteractable", null, null).gameObject.AddComponent<Image>().gameObject);
	}

	// A popup canvas with its title (when given); the menu's popups are made the same way.
	public static Transform Root(string name, string tag, string title)
	{
		GameObject go = B.Obj(name, null, null, tag);
		go.AddComponent<RectTransform>();
		go.AddComponent<Canvas>();
		if (title != null)
			B.Text("lbl_Title", go.transform, title);
		return go.transform;
	}

	static Button Btn(string name, Transform parent, Component target, string method)
	{
		return B.Wire(B.Button(name, parent), target, method);
	}

	// Buttons that each carry their own listener of type T, whose BtnOnClick branches on the button's name.
	static void SelfButtons<T>(Transform parent, params string[] names) where T : MonoBehaviour
	{
		foreach (string n in names)
		{
			Button b = B.Button(n, parent);
			B.Wire(b, b.gameObject.AddComponent<T>(), "BtnOnClick");
		}
	}

	static GameObject Placeholder(string name, string title)
	{
		return Root(name, name, title).gameObject;
	}

	static GameObject LevelComplete()
	{
		Transform root = Root("LevelComplete", "LevelComplete", "LEVEL COMPLETE");
		LevelCompleteListener l = root.gameObject.AddComponent<LevelCompleteListener>();
		l.btn_Home = Btn("btn_Home", root, l, "onHomeBtnClick");
		l.btn_retry = Btn("btn_retry", root, l, "onRetryBtnClick");
		l.btnNext = Btn("btnNext", root, l, "onNextBtnClick");
		// Close resumes play through the listener, and its second call hides the popup.
		B.Wire(Btn("btn_Close", root, l, "onCloseBtnClick"), root, "SetActive", "false");
		return root.gameObject;
	}

	static GameObject LevelFail()
	{
		Transform root = Root("LevelFail", "LevelFail", "LEVEL FAILED");
		LevelFailListener l = root.gameObject.AddComponent<LevelFailListener>();
		Btn("btn_Home", root, l, "onHomeBtnClick");
		Btn("btn_retry", root, l, "onRetryBtnClick");
		Btn("btn_Skip", root, l, "onSkipBtnClick");
		Btn("btn_Close", root, l, "onCloseBtnClick");
		return root.gameObject;
	}

	static GameObject LevelExit()
	{
		Transform root = Root("LevelExit", "LevelExit", "PAUSED");
		SelfButtons<LevelExitListener>(root, "btn_Resume", "btn_Cancel", "btn_Restart", "btn_Home");
		return root.gameObject;
	}

	// LevelRateUsListener's stars (btn_Star1..5 filling StarsPanel's Image toggles) and buttons, and
	// RateUsContoller's stars (Star1..5 showing FilledStars' and hiding EmptyStars' images).
	static GameObject RateUs()
	{
		Transform root = Root("RateUs", "RateUs", "Do you like the game? Rate us!");
		Transform stars = B.Obj("StarsPanel", root, null, "StarsPanel").transform, filled = B.Obj("FilledStars", root).transform, empty = B.Obj("EmptyStars", root).transform;
		for (int i = 1; i <= 5; i++)
		{
			B.Image("Image" + i, stars).gameObject.AddComponent<Toggle>();
			B.Image("Image" + i, filled).gameObject.SetActive(false);
			B.Image("Image" + i, empty);
			SelfButtons<LevelRateUsListener>(root, "btn_Star" + i);
			Button star = B.Button("Star" + i, root);
			B.Wire(star, star.gameObject.AddComponent<RateUsContoller>(), "BtnOnClick");
		}
		SelfButtons<LevelRateUsListener>(root, "btn_Never", "btn_Later", "btn_Cancel", "btn_Review");
		return root.gameObject;
	}

	static GameObject OutOfCoins()
	{
		Transform root = Root("LevelOutOfCoins", "LevelOutOfCoins", "You are out of coins!");
		LevelOutofCoinsListener l = root.gameObject.AddComponent<LevelOutofCoinsListener>();
		Btn("btn_GetMore", root, l, "OnGetMoreBtnClick");
		Btn("btn_Cancel", root, l, "OnCancelBtnClick");
		Btn("btn_Home", root, l, "OnHomeBtnClick");
		return root.gameObject;
	}

	// MissionObjective writes the briefing into child 1.
	static GameObject MissionObj()
	{
		Transform root = Root("MissionObj", null, null);
		root.gameObject.AddComponent<CanvasGroup>();
		MissionObjectiveController c = root.gameObject.AddComponent<MissionObjectiveController>();
		c.mission_objective_text = B.Text("lbl_Mission", root, "MISSION");
		c.mission_objective_string = B.Text("lbl_Objective", root);
		Btn("btn_Next", root, c, "Next");
		return root.gameObject;
	}

	// EventHandler.LoadQuestComplete fills child 1's "coins" and "gems" labels.
	static GameObject QuestComplete()
	{
		Transform root = Root("QuestComplete", null, "QUEST COMPLETE");
		Transform rewards = B.Obj("Rewards", root).transform;
		B.Text("lbl_Coins", B.Obj("coins", rewards).transform);
		B.Text("lbl_Gems", B.Obj("gems", rewards).transform);
		B.Wire(B.Button("btn_Close", root), root, "SetActive", "false");
		return root.gameObject;
	}

	static GameObject FeedPlayer()
	{
		Transform root = Root("FeedPlayer", null, null);
		root.gameObject.AddComponent<CanvasGroup>().alpha = 0;
		root.gameObject.AddComponent<FeedPlayerController>();
		return root.gameObject;
	}

	static GameObject QuestPickPanel()
	{
		Transform root = Root("QuestPickPanel", "QuestPickPanel", "Pick a quest");
		root.gameObject.AddComponent<QuestPanelCalloutController>();
		return root.gameObject;
	}

	static GameObject DecorateHome()
	{
		Transform root = Root("DecorateHomePopup", null, "Your home got a new decoration!");
		B.Wire(B.Button("btn_Close", root), root, "SetActive", "false");
		return root.gameObject;
	}
}
