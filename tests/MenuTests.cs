// The menu through the host's commands, then the rules it rests on.
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using GS = GameManager.GameState;

public class MenuTests : GameTest
{
	static GameObject Go(string name) { return GameObject.Find(name); }
	static string Txt(string name) { return Go(name).GetComponent<Text>().text; }
	/// <summary>
	/// Joins the names of the renderer's first two materials, fur then body, as in "Fur1/Body1";
	/// GameObject.Find returns null for an absent or inactive object, so these helpers throw when
	/// the name isn't in the scene.
	/// </summary>
	static string Skin(string wolf) { Material[] m = Go(wolf).GetComponent<SkinnedMeshRenderer>().materials; return m[0].name + "/" + m[1].name; }
	static Vector3 Pos(string name) { return Go(name).transform.position; }
	/// <summary>
	/// The exact unlock prompt, newlines and tab included; it is compared with both lbl_UnlockText
	/// and lbl_BuyText, so its spacing must match the game's text character for character.
	/// </summary>
	static string Price(int p) { return "Unlock Texture\nfor\n\t    " + p + " Coins?"; }

	// The menu scene loaded again, after saving what the test set (PlayerChoiceHandler loads it).
	static void Reload()
	{
		UserPrefs.Save();
		Application.LoadLevel("MenuScene");
		// Two frames pass so the reloaded scene has run its first frame before the test reads it.
		Engine.Frame();
		Engine.Frame();
	}

	// A new run of the game with the saved progress (first start: GameManager is new).
	static void Restart(int levelsUnlocked)
	{
		// Only the first entry of unlockLevelsArrays is written; the partner tests use 4 to bring
		// in the first partner menu and 10 for both.
		UserPrefs.unlockLevelsArrays[0] = levelsUnlocked;
		UserPrefs.Save();
		// Save comes before Reset and Load after it, so what the test set reaches the new run only
		// through storage, as after a real restart.
		Engine.Reset();
		UserPrefs.Load();
		GameHost.Start();
	}

	[Fact]
	public void PlayOpensSelectionWithSavedWolfInFront_BackReturnsAndSaves()
	{
		// Saved ID 2 puts Wolf_3 at the front spot, while Wolf_1 stands in the first slot.
		UserPrefs.playerID = 2;
		UserPrefs.Save();
		Run("click btn_Start");
		Assert.Equal(GS.VEHICLESELECTIONMENU, State);
		Assert.Equal(Pos("CamViewPos"), Pos("Wolf_3"));
		Assert.Equal(Pos("WolfPos1"), Pos("Wolf_1"));
		// By five seconds the camera has reached the selection view.
		Run("wait 5");
		Assert.Equal(Pos("PlayerSelectionCamPos"), Camera.main.transform.position);
		Run("click btn_Back", "wait 5");
		Assert.Equal(GS.MAINMENU, State);
		Assert.Equal(2, PlayerPrefs.GetInt("playerID", -1));
		Assert.Equal(Pos("Position01"), Camera.main.transform.position);
		Assert.NotNull(Go("btn_Start"));
		Assert.Null(Go("btn_Play"));
	}

	[Fact]
	public void SkinButtonDressesTheUnitAndShowsTheBuyPanel()
	{
		// show lists each button with its label in brackets; with fresh progress both partner
		// wolves are unclickable.
		string shown = Run("click btn_Start", "click btn_Skin1", "show");
		Assert.Contains("Wolf1 [1Seleted]", shown);
		Assert.Contains("not clickable: Wolf2 [2], Wolf3 [3]", shown);
		// Choosing skin 1 on the front wolf sets playerID to the skin index even while that skin
		// is still locked.
		Assert.Equal(1, UserPrefs.playerID);
		Assert.Equal("Fur1/Body1", Skin("Wolf_1"));
		Assert.Equal(Price(400), Txt("lbl_UnlockText"));
		Assert.True(Go("img_Coins").GetComponent<Image>().enabled);
		Assert.NotNull(Go("Skin1Lock"));
		Assert.Null(Go("Skin0Lock"));
		Run("click btn_Skin0");
		Assert.Equal("Fur0/Body0", Skin("Wolf_1"));
		Assert.Null(Go("BuyPanel"));
		// Lock1 covers the first partner; its notice names level 4, the count at which Restart(4)
		// in the partner test removes it.
		Run("click Lock1");
		Assert.StartsWith("Unlock Level 4", Txt("lbl_Notice"));
	}

	[Fact]
	public void YesWithEnoughCoinsUnlocksTheSkin()
	{
		// 500 coins less the 400 price leaves the 100 checked below.
		UserPrefs.totalCoins = 500;
		UserPrefs.Save();
		Run("click btn_Start", "click btn_Skin1", "click btn_Buy");
		Assert.Equal(Price(400), Txt("lbl_BuyText"));
		Run("click btn_Yes");
		Assert.Equal(100, UserPrefs.totalCoins);
		Assert.True(UserPrefs.playerUnlockArray[1]);
		Assert.Equal(100, PlayerPrefs.GetInt("totalCoins"));
		Assert.Equal("100", Txt("lbl_TotalCoins"));
		Assert.Null(GameObject.FindWithTag("BuyPopup"));
		Assert.Null(Go("BuyPanel"));
		Assert.Null(Go("Skin1Lock"));
	}

	[Fact]
	public void TappedWolfWalksToFront_FormerFrontWolfReturnsToItsSlot()
	{
		Run("click btn_Start", "tap Wolf_2");
		Assert.Equal(1, PlayerPrefs.GetInt("playerID", -1));
		Assert.Equal(Constants.PLAYER_NAME[1], Txt("lbl_WolfName"));
		Assert.Equal(Constants.PLAYER_DESCRIPTION[1], Txt("lbl_WolfDescription"));
		Assert.Equal(Constants.attack[1] + "|" + Constants.speed[1] + "|" + Constants.jump[1], Txt("lbl_Attack") + "|" + Txt("lbl_Speed") + "|" + Txt("lbl_Jump"));
		// At 2.3 s Wolf_1 has respawned behind the line-up; by 4.1 s both wolves stand in their
		// new places.
		Run("wait 2.3");
		Assert.True(Pos("Wolf_1").z < -10); // respawned behind the line-up, walking back with smoke
		Assert.NotNull(Go("WolfSelectionSmokeEffect(Clone)"));
		Run("wait 1.8");
		Assert.Equal(Pos("CamViewPos"), Pos("Wolf_2"));
		Assert.Equal(Pos("WolfPos1"), Pos("Wolf_1"));
	}

	[Fact]
	public void FreeCoinsByVideo_RestoreFindsNothing()
	{
		// One rewarded video adds 200 coins.
		Run("click btn_Start", "click btn_FreeCoin");
		Assert.Contains("[ads] rewardedVideoZone", output.ToString());
		Assert.Equal(200, PlayerPrefs.GetInt("totalCoins"));
		Assert.Equal("200", Txt("lbl_TotalCoins"));
		Run("click btn_Restore");
		Assert.Contains("[billing] inventory: nothing owned", output.ToString());
		Assert.Equal("You dont have anything to restore", Txt("NothingToRestoreText123"));
		Assert.True(Go("NothingtoRestoreImage").GetComponent<Image>().enabled);
		// The nothing-to-restore message and its image are cleared two seconds later.
		Run("wait 2");
		Assert.Equal("", Txt("NothingToRestoreText123"));
		Assert.False(Go("NothingtoRestoreImage").GetComponent<Image>().enabled);
	}

	[Fact]
	public void PlayWithLockedSkinFallsBackTo0AndLoadsTheSavedLevel()
	{
		UserPrefs.currentLevel = 2;
		UserPrefs.Save();
		// Skin 2 is locked, so Play saves playerID 0 instead of 2.
		Run("click btn_Start", "click btn_Skin2", "click btn_Play");
		Assert.Equal(0, PlayerPrefs.GetInt("playerID", -1));
		Assert.Equal(GS.LOADING, State);
		// The gameplay scene loads about a second after Play, and the mission count comes from
		// totalFoodPerLevel row 0 at the saved level's column.
		Run("wait 1.1");
		Assert.Equal("WolfGame_Play", Application.loadedLevelName);
		Assert.Equal(2, UserPrefs.currentLevel);
		Assert.Equal(Constants.totalFoodPerLevel[0, 2], Variables.currentMissionCount);
	}

	[Fact]
	public void PartnerMenusHiddenAtFirst_TwitterOpenPostCancel()
	{
		Assert.Null(Go("PartNer_Menu 1"));
		Assert.Null(Go("PartNer_Menu 2"));
		// The share popup mutes the background music until the tweet is posted.
		Run("click btn_Twitter");
		Assert.Contains("[url] http://", output.ToString());
		Assert.True(Object.FindObjectOfType<SoundManager>().BackgroundSoundSource.mute);
		Run("click btnPostTweet");
		Assert.Contains("[twitter] " + Constants.tweetText, output.ToString());
		Assert.Equal(1, PlayerPrefs.GetInt("totalGems"));
		Assert.Null(Go("TweetPopup"));
		Assert.False(Object.FindObjectOfType<SoundManager>().BackgroundSoundSource.mute);
		// Reloading the menu brings the tweet popup back, so Cancel is tried on it; cancelling
		// gives no gem.
		Reload();
		Run("click btnCancelTweet");
		Assert.Null(Go("TweetPopup"));
		Assert.Equal(1, UserPrefs.totalGems);
	}

	[Fact]
	public void CatsWearTheSavedOutfit_SendShowsAndHides()
	{
		Cat cat = UserPrefs.catData[0];
		// Outfit indices are zero-based while object names start at 1: hat 2 shows as Hat3 and
		// glasses 1 as Glasses2Frame; only FluffyCat shows shoes, as four Moza parts.
		cat.currHat = 2; cat.currGlasses = 1; cat.currShoes = 3;
		Reload();
		string shown = Run("show");
		Assert.Contains("cat CuteCat wears: Hat3, Glasses2Frame | hair Hair0", shown);
		Assert.Contains("cat FluffyCat wears: Hat3, Glasses2Frame, MozaFL, MozaFR, MozaRL, MozaRR", shown);
		Assert.Contains("cat NormalCat wears: Hat3, Glasses2Frame\n", shown.Replace("\r", ""));
		// The hide messages take the same index; hideShoes takes none and removes all four Moza
		// parts.
		shown = Run("send FluffyCat hideHat 2", "send FluffyCat hideShoes", "send NormalCat hideGlasses 1", "send CuteCat hideHat 2", "show");
		Assert.Contains("cat FluffyCat wears: Glasses2Frame\n", shown.Replace("\r", ""));
		Assert.Contains("cat NormalCat wears: Hat3\n", shown.Replace("\r", ""));
		Assert.Contains("cat CuteCat wears: Glasses2Frame |", shown);
		// showHat adds Hat1 beside the still worn Hat3 rather than replacing it.
		cat.currHat = 0;
		Assert.Contains("cat NormalCat wears: Hat1, Hat3\n", Run("send NormalCat showHat 0", "show").Replace("\r", ""));
	}

	[Fact]
	public void Buy_TooFewCoinsOpensOutOfCoinsOverIt_BackWaits_CancelReturnsToSelection()
	{
		// One coin short of the 400 price.
		UserPrefs.totalCoins = 399;
		UserPrefs.Save();
		Run("click btn_Start", "click btn_Skin1", "click btn_Buy", "click btn_Yes");
		Assert.Equal(GS.OUTOFCOINS, State);
		Assert.NotNull(GameObject.FindWithTag("LevelOutOfCoins"));
		Assert.NotNull(GameObject.FindWithTag("BuyPopup"));
		Assert.Equal(399, UserPrefs.totalCoins);
		Assert.False(UserPrefs.playerUnlockArray[1]);
		// While the out-of-coins panel is open, Back is refused and the state stays OUTOFCOINS.
		Assert.Equal("btn_Back is not clickable\n", Run("click btn_Back").Replace("\r", ""));
		Assert.Equal(GS.OUTOFCOINS, State);
		Run("click btn_Cancel");
		Assert.Equal(GS.VEHICLESELECTIONMENU, State);
		Assert.Null(GameObject.FindWithTag("LevelOutOfCoins"));
		Assert.True(Go("btn_Back").GetComponent<Button>().interactable);
		// Cancel closes only the out-of-coins panel; the buy popup underneath needs Close.
		Run("click btn_Close");
		Assert.Null(GameObject.FindWithTag("BuyPopup"));
	}

	[Fact]
	public void Buy_PartnerSkinShowsAndTakesThePartnersPrice()
	{
		UserPrefs.totalCoins = 700;
		// Ten unlocked levels free both partners, so Wolf3 can be chosen; its skin costs 700 and
		// takes every coin.
		Restart(10);
		Run("click btn_Start", "click Wolf3", "click btn_Skin2");
		Assert.Equal(2, UserPrefs.Partner2ID);
		Assert.Equal("Fur2/Body2", Skin("Wolf_3"));
		Assert.Equal("Fur0/Body0", Skin("Wolf_1"));
		Assert.Equal(Price(700), Txt("lbl_UnlockText"));
		Run("click btn_Buy");
		Assert.Equal(Price(700), Txt("lbl_BuyText"));
		Assert.True(GameObject.FindWithTag("BuyPopup").transform.FindChild("img_Coins").GetComponent<Image>().enabled);
		Run("click btn_Yes");
		Assert.Equal(0, UserPrefs.totalCoins);
		// Partner skins are kept in their own array; the player's entry for the same index stays
		// locked.
		Assert.True(UserPrefs.partner2UnlockArray[2]);
		Assert.False(UserPrefs.playerUnlockArray[2]);
		Assert.Null(Go("Skin2Lock"));
	}

	[Fact]
	public void Restore_YesInRestoreModeAsksTheStore_OwnedUnlockAllUnlocksWithoutNotice()
	{
		UserPrefs.totalCoins = 1000;
		UserPrefs.Save();
		Run("click btn_Start", "click btn_Skin1", "click btn_Buy");
		// With RestorePurchases set, Yes queries the store's inventory instead of spending coins,
		// then clears the flag.
		Variables.RestorePurchases = true;
		Run("click btn_Yes");
		Assert.Contains("[billing] inventory", output.ToString());
		Assert.False(Variables.RestorePurchases);
		Assert.Equal(1000, UserPrefs.totalCoins);
		Assert.False(UserPrefs.playerUnlockArray[1]);
		// Once the unlock-all package is owned, Restore unlocks player and partner skins and
		// leaves the notice text empty.
		Prime31.IAB.SetOwned(Constants.PACKAGE_UNLOCK_ALL_PLAYERS);
		Run("click btn_Close", "click btn_Restore");
		Assert.Equal("", Txt("NothingToRestoreText123"));
		Assert.True(UserPrefs.partner2UnlockArray[2] && UserPrefs.playerUnlockArray[1]);
	}

	[Fact]
	public void SavedSkin_LockedShowsAndPlaysAs0_UnlockedIsKept()
	{
		UserPrefs.playerID = 2;
		Reload();
		// A saved but locked skin is shown as skin 0; once unlocked it is shown, and playing keeps
		// it.
		Assert.Equal("Fur0/Body0", Skin("Wolf_1"));
		UserPrefs.playerUnlockArray[2] = true;
		Reload();
		Assert.Equal("Fur2/Body2", Skin("Wolf_1"));
		Run("click btn_Start", "click btn_Play");
		Assert.Equal(2, PlayerPrefs.GetInt("playerID"));
	}

	[Fact]
	public void Partners_MenusAndButtonsFollowTheUnlockCount()
	{
		Restart(4);
		Assert.NotNull(Go("PartNer_Menu 1"));
		Assert.Null(Go("PartNer_Menu 2"));
		string shown = Run("click btn_Start", "show");
		// With four levels only the second partner stays locked: Wolf3 is unclickable and Lock2 is
		// present.
		Assert.Contains("not clickable: Wolf3 [3]", shown);
		Assert.DoesNotContain("Lock1", shown);
		Assert.Contains("Lock2", shown);
		Restart(10);
		Assert.NotNull(Go("PartNer_Menu 2"));
		Assert.DoesNotContain("not clickable", Run("click btn_Start", "show"));
	}

	[Fact]
	public void LineUp_TapsIgnoredWhileWolvesWalk_AndOnTheFrontWolf()
	{
		// Tapping the wolf already in front starts no walk and saves no ID, so playerID keeps its
		// -1 default.
		Run("click btn_Start", "tap Wolf_1");
		Assert.Null(Go("WolfSelectionSmokeEffect(Clone)"));
		Assert.Equal(-1, PlayerPrefs.GetInt("playerID", -1));
		// Wolf_3 is tapped while the first swap still walks and stays in its slot; after the walk
		// (4.2 s in all) the same tap works.
		Run("tap Wolf_2", "wait 1", "tap Wolf_3");
		Assert.Equal(1, UserPrefs.playerID);
		Assert.Equal(Pos("WolfPos3"), Pos("Wolf_3"));
		Run("wait 3.2", "tap Wolf_3");
		Assert.Equal(2, UserPrefs.playerID);
	}

	[Fact]
	public void Tweet_GemOnlyTheFirstTime()
	{
		Run("click btnPostTweet");
		Reload();
		Run("click btnPostTweet");
		// Splitting on "[twitter]" gives one piece more than its count, so 2 means both posts went
		// out while only one gem was given.
		Assert.Equal(2, output.ToString().Split("[twitter]").Length - 1);
		Assert.Equal(1, UserPrefs.totalGems);
		Assert.True(UserPrefs.gemAwardedOnTwitterShare);
	}
}
