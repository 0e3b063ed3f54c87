/*
 * Checks persistence, state-keeping and singleton rules by reflecting over UserPrefs and by
 * driving the game through the host's commands. Dump turns every public static UserPrefs field
 * into one comparable string. Reopen moves the save into a new folder, so the next Load has to
 * read the file instead of keeping what is in memory. The save test changes each value, saves,
 * dumps, reopens, scrambles the ints in memory, loads and compares the two dumps. The other tests
 * read GameManager's current and previous states and the scene's objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using GS = GameManager.GameState;

/// The rules of the game's new classes that the other tests rest on: UserPrefs, GameManager, SingeltonBase.
public class CoreTests : GameTest
{
	/// <summary>
	/// Both the save test and Dump walk this same array, so fields are set and printed in one fixed
	/// order.
	/// </summary>
	static readonly FieldInfo[] prefs = typeof(UserPrefs).GetFields(BindingFlags.Public | BindingFlags.Static);

	// Every UserPrefs value as text, the cats' outfits and the props included.
	static string Dump()
	{
		// Hashtable keys are sorted, so equal contents give equal text whatever order the table
		// enumerates them in.
		return string.Join(";", prefs.Select(f =>
		{
			object v = f.GetValue(null);
			// Each cat becomes its number, outfit and unlock flag, followed by its three unlock
			// arrays run together (e.g. "TrueFalse"). Cats are separated by "|".
			if (v is List<Cat>) v = string.Join("|", ((List<Cat>)v).Select(c => string.Join(" ", c.catNo, c.currHat, c.currGlasses, c.currShoes,
				c.catUnlocked, string.Join("", c.unlockedHats), string.Join("", c.unlockedGlasses), string.Join("", c.unlockedShoes))));
			else if (v is Hashtable) v = string.Join(",", ((Hashtable)v).Keys.Cast<string>().OrderBy(k => k).Select(k => k + ":" + ((Hashtable)v)[k]));
			else if (v is Array) v = string.Join(",", ((Array)v).Cast<object>());
			return f.Name + "=" + v;
		}));
	}

	// Points PlayerPrefs at a new folder holding `file` (or the current save), so it reads the file again as a new run would.
	static void Reopen(string file = null)
	{
		string from = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
		// A new GUID folder per call means a reopened run never finds a file left by an earlier
		// Reopen.
		string dir = Path.Combine(Application.persistentDataPath, Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		if (file != null) File.WriteAllText(Path.Combine(dir, "PlayerPrefs.txt"), file);
		else File.Copy(from, Path.Combine(dir, "PlayerPrefs.txt"));
		// The variable is set only after the file is in place, so the next Load sees the complete
		// file.
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dir);
	}

	static void AssertNewPlayer()
	{
		// The defaults of a new player: one unlocked episode, one level, the first of three skins
		// for each character, nine cats numbered 0 to 8, and six props all locked.
		Assert.Equal(new[] { true }, UserPrefs.episodeUnlockArray);
		Assert.Equal(new[] { 1 }, UserPrefs.unlockLevelsArrays);
		Assert.Equal(1, UserPrefs.currentEpisode);
		Assert.Equal(0, UserPrefs.currentLevel);
		foreach (bool[] skins in new[] { UserPrefs.playerUnlockArray, UserPrefs.partner1UnlockArray, UserPrefs.partner2UnlockArray })
			Assert.Equal(new[] { true, false, false }, skins);
		Assert.Equal(9, UserPrefs.catData.Count);
		Assert.Equal(Enumerable.Range(0, 9), UserPrefs.catData.Select(c => c.catNo));
		Assert.Equal(6, UserPrefs.decorationPropsUnlockArray.Count);
		Assert.All(UserPrefs.decorationPropsUnlockArray.Values.Cast<bool>(), Assert.False);
		Assert.True(UserPrefs.isSound);
		Assert.False(UserPrefs.isRatesUS);
		Assert.Equal(0, UserPrefs.totalCoins + UserPrefs.totalGems + UserPrefs.totalScore + UserPrefs.playerID);
	}

	[Fact]
	public void UserPrefsSaveThenLoadGivesBackEveryValue()
	{
		// Ints get 2, 3, 4… in field order, so each differs from the others and from the
		// new-player values 0 and 1. Bools are flipped.
		int n = 2;
		foreach (FieldInfo f in prefs)
			if (f.FieldType == typeof(int)) f.SetValue(null, n++);
			else if (f.FieldType == typeof(bool)) f.SetValue(null, !(bool)f.GetValue(null));
		UserPrefs.playerUnlockArray = new[] { true, true, false };
		UserPrefs.partner1UnlockArray = new[] { true, false, true };
		UserPrefs.partner2UnlockArray = new[] { true, true, true };
		// Arrays, cats and props are set by hand because the loop above touches only int and bool
		// fields.
		UserPrefs.episodeUnlockArray = new[] { false };
		UserPrefs.unlockLevelsArrays = new[] { 7 };
		Cat cat = UserPrefs.catData[4];
		cat.currHat = 3; cat.currGlasses = 2; cat.currShoes = 0; cat.catUnlocked = true;
		cat.unlockedHats[3] = cat.unlockedGlasses[2] = cat.unlockedShoes[4] = true;
		UserPrefs.decorationPropsUnlockArray["piano"] = UserPrefs.decorationPropsUnlockArray["MermaidBed"] = true;
		UserPrefs.Save();
		string saved = Dump();

		Reopen();
		foreach (FieldInfo f in prefs)
			if (f.FieldType == typeof(int)) f.SetValue(null, -1);
		UserPrefs.catData[4].currHat = -1;
		UserPrefs.Load();
		Assert.Equal(saved, Dump());
	}

	[Fact]
	public void AFreshMissingOrUnreadableSaveGivesANewPlayer()
	{
		AssertNewPlayer();
		// The base constructor has already loaded an empty save, so the status line shows zero
		// totals at level and episode 1.
		Assert.Contains("coins 0 | gems 0 | score 0 | level 1 | episode 1", Commands.Show());

		// Text with tabs and NUL characters, which Load must reject as a whole and replace with
		// new-player defaults.
		Reopen("garbage\nmore \t garbage\n\0\0\0");
		UserPrefs.Load();
		AssertNewPlayer();
	}

	[Fact]
	public void GameManagerKeepsThePreviousStateAndOpensEachPopup()
	{
		// Goes from the menu into the play scene; the 2 s wait lets the level load before states
		// are changed.
		Run("click btn_Start", "click btn_Play", "wait 2");
		GameManager gm = SingeltonBase<GameManager>.Instance;
		// Each popup state maps to its prefab name, which is checked both as the clone's name and
		// as a tag.
		var popups = new Dictionary<GS, string> { { GS.PAUSEMENU, "LevelExit" }, { GS.LEVELCOMPLETE, "LevelComplete" },
			{ GS.LEVELFAIL, "LevelFail" }, { GS.RATEUS, "RateUs" }, { GS.OUTOFCOINS, "LevelOutOfCoins" }, { GS.LEVELSKIP, "LevelSkip" }, { GS.STORE, "Store" } };
		foreach (var p in popups)
		{
			// The state before each change must become the previous state, so the chain runs
			// GAMEPLAY, PAUSEMENU, LEVELCOMPLETE and so on.
			GS before = State;
			gm.ChangeState(p.Key);
			Assert.Equal(p.Key, State);
			Assert.Equal(before, gm.GetPreviousGameState());
			Assert.NotNull(GameObject.Find(p.Value + "(Clone)"));
			Assert.NotNull(GameObject.FindWithTag(p.Value));
		}
		// Going back to GAMEPLAY with no sound must still record STORE as previous and must not
		// add or remove objects.
		int objects = Object.FindObjectsOfType<GameObject>().Length;
		gm.ChangeState(GameManager.SoundState.NONE, GS.GAMEPLAY);
		Assert.Equal(GS.STORE, gm.GetPreviousGameState());
		Assert.Equal(objects, Object.FindObjectsOfType<GameObject>().Length);
	}

	[Fact]
	public void SingeltonBaseFindsTheScenesOneOrMakesOneAndOnlyPersistentOnesSurviveALoad()
	{
		MenuManager menu = SingeltonBase<MenuManager>.Instance;
		Assert.Same(Object.FindObjectOfType<MenuManager>(), menu);
		Assert.Equal("MenuManager", menu.name);
		// The menu scene has no StoreManager, so Instance must create one on a new GameObject
		// named after the type.
		Assert.Null(Object.FindObjectOfType<StoreManager>());
		StoreManager made = SingeltonBase<StoreManager>.Instance;
		Assert.Equal("StoreManager", made.name);
		Assert.Same(made, SingeltonBase<StoreManager>.Instance);
		GameManager gm = SingeltonBase<GameManager>.Instance;
		GameManager extra = new GameObject("Extra").AddComponent<GameManager>();
		Engine.Frame();
		// Unity's overloaded == reports a destroyed component as null, while Assert.Null would see
		// the live C# reference. A second GameManager is therefore destroyed within one frame.
		Assert.True(extra == null);
		Assert.Same(gm, SingeltonBase<GameManager>.Instance);

		Run("click btn_Start", "click btn_Play", "wait 2");
		Assert.Equal("WolfGame_Play", Application.loadedLevelName);
		// Loading the play scene destroys the menu's own manager, while the GameManager and the
		// created StoreManager persist under the same Instance.
		Assert.True(menu == null);
		Assert.False(gm == null || made == null);
		Assert.Same(gm, SingeltonBase<GameManager>.Instance);
		Assert.Same(made, SingeltonBase<StoreManager>.Instance);
	}
}
