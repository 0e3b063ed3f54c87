// Getting hurt and failing, level complete, level fail, pause, rate us and out of coins through
// the host's commands, then the rules they rest on.
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using GS = GameManager.GameState;
using Object = UnityEngine.Object;

public class LevelEndTests : GameTest
{
	/// <summary>
	/// Runs after the base constructor, so every test starts with the rate counter at zero unless
	/// it sets another value.
	/// </summary>
	public LevelEndTests() { Variables.rateCount = 0; }

	// Plays into level n (from 1) from the main menu, with coins and unlock count saved before (the
	// selection menu loads the saved progress).
	void Play(int n = 1, int coins = 0, int unlock = 1)
	{
		UserPrefs.currentLevel = n - 1;
		UserPrefs.totalCoins = coins;
		// Element 0 holds the number of unlocked levels that the completion and skip rules compare
		// with.
		UserPrefs.unlockLevelsArrays[0] = unlock;
		UserPrefs.Save();
		Run("click btn_Start", "click btn_Play", "wait 2");
		Brief();
	}

	// Clicks through the briefing of the level loaded.
	void Brief()
	{
		// currentLevel indexes the briefing table directly; one click per line, the lines
		// themselves unused.
		foreach (string _ in Constants.CHALLENGE_DESCRIPTION[UserPrefs.currentLevel])
			Run("click btn_Next");
	}

	// Level 1: runs to the deer and bites it twice (the second bite kills it).
	void KillDeer() { Run("stick 0 1", "wait 1.45", "stick 0 0", "hold Space", "wait 1.7", "release Space"); }
	// The game's own ends, where waiting for prey or attackers would take long.
	void Complete() { Variables.currentMissionCount = 0; Hud.setPreyCount(); Run("wait 5"); }
	/// <summary>
	/// At or below 0.2 the next hit empties the bar, so one hit from 0.2 fails the level; the fail
	/// popup comes 2 s later.
	/// </summary>
	void Fail() { Bar.fillAmount = 0.2f; Hurt(); Run("wait 2"); }
	static void Hurt() { Wolf.GetComponent<PlayerController>().setHealth(); }
	/// <summary>
	/// The extra frame lets the popup for the forced state appear before the next click.
	/// </summary>
	static void Open(GS state) { SingeltonBase<GameManager>.Instance.ChangeState(state); Engine.Frame(); }
	/// <summary>
	/// The 3 s wait covers the reload before the briefing is clicked through.
	/// </summary>
	void Retry() { Run("click btn_retry", "wait 3"); Brief(); }

	static EventHandler Hud { get { return Object.FindObjectOfType<EventHandler>(); } }
	static Image Bar { get { return Hud.playerHealthBar; } }
	static Transform Wolf { get { return GameObject.FindWithTag("Player").transform; } }
	static bool Has(string tag) { return GameObject.FindWithTag(tag) != null; }
	static GameObject Go(string name) { return GameObject.Find(name); }
	static string Anim { get { return Wolf.GetComponent<Animator>().CurrentState; } }
	static GS Previous { get { return SingeltonBase<GameManager>.Instance.GetPreviousGameState(); } }
	static string Scene { get { return Application.loadedLevelName; } }
	/// <summary>
	/// A tighter range than in GameplayTests, ±0.005, since bar values change in steps of 0.06 to
	/// 0.15.
	/// </summary>
	static void Near(float expected, float actual) { Assert.InRange(actual, expected - 0.005f, expected + 0.005f); }
	// Clicks the button; true when it was on screen and clickable.
	bool Clicks(string button) { return Run("click " + button) == ""; }
	/// <summary>
	/// Counts matches in all console output since the test began (split pieces minus one).
	/// </summary>
	int Count(string text) { return output.ToString().Split(text).Length - 1; }
	const string Ad = "[ads] interstitial", Market = "[url] market://details?id=com.brilaro.wolf.pack.attack2016";

	[Fact]
	public void BearHitsBlinkAndTheLowBarFailsTheLevel()
	{
		Play(5, unlock: 5);
		// Walking toward the bear and waiting lets it land one hit of 0.08, and the screen blinks
		// red.
		Run("stick 0 1", "wait 2.8", "stick 0 0", "wait 2.7");
		Near(0.92f, Bar.fillAmount);
		Assert.True(Hud.bloodyScreen.alpha > 0.3f);
		// From 0.21 one more hit leaves 0.13. At or below 0.2 the next hit empties the bar:
		// CAMERAROTATION and the death animation.
		Bar.fillAmount = 0.21f;
		Run("wait 1.5");
		Near(0.13f, Bar.fillAmount);
		Run("wait 1.5");
		Assert.Equal(0f, Bar.fillAmount);
		Assert.Equal(GS.CAMERAROTATION, State);
		Assert.Equal("Death", Anim);
		Run("wait 1");
		// One second after death the camera body is pulled back to a local z of -5; the fail popup
		// waits another second.
		Assert.Equal(-5f, Go("EmptyBody").transform.localPosition.z);
		Assert.False(Has("LevelFail"));
		Run("wait 1");
		Assert.Equal(GS.LEVELFAIL, State);
		Assert.True(Has("LevelFail"));
	}

	[Fact]
	public void LastPreyPaysUnlocksAndNextPlaysLevel2()
	{
		Play();
		KillDeer();
		Assert.Equal(GS.CAMERAROTATION, State);
		// The reward is saved to PlayerPrefs at the kill, before any popup.
		Assert.Equal(50, PlayerPrefs.GetInt("totalCoins"));
		Near(8.97f, Vector3.Distance(Camera.main.transform.position, Go("EmptyBody").transform.position));
		Vector3 before = Camera.main.transform.position;
		Run("wait 4");
		Assert.NotEqual(before, Camera.main.transform.position);
		Assert.False(Has("LevelComplete"));
		// The end camera's overlay takes every touch meant for the HUD.
		Assert.False(Clicks("btn_pause"));
		Run("wait 1");
		Assert.Equal(GS.LEVELCOMPLETE, State);
		Assert.True(Has("LevelComplete"));
		// The unlock count is saved as text, 1 raised to "2".
		Assert.Equal("2", PlayerPrefs.GetString("unlockLevelsArrays"));
		Assert.False(Clicks("btn_pause"));
		// Next raises the current level to index 1 and loads level 2 with its own prey count.
		Assert.True(Clicks("btnNext"));
		Assert.Equal(1, UserPrefs.currentLevel);
		Run("wait 0.1");
		Assert.Equal(Constants.totalFoodPerLevel[0, 1], Variables.currentMissionCount);
		Assert.Equal(GS.INTRO, State);
		Assert.Contains("Hare", Run("show"));
	}

	[Fact]
	public void FailPopupRetriesAndCloses()
	{
		Play(6, unlock: 6);
		Fail();
		Assert.True(Has("LevelFail"));
		Assert.False(Clicks("btn_pause"));
		Assert.True(Clicks("btn_retry"));
		// Retry passes through LOADING and, 1.1 s later, replays the same level index 5.
		Assert.Equal(GS.LOADING, State);
		Run("wait 1.1");
		Assert.Equal(5, UserPrefs.currentLevel);
		Assert.Equal(Constants.totalFoodPerLevel[0, 5], Variables.currentMissionCount);
		Assert.Equal(GS.INTRO, State);
		Brief();
		Fail();
		Assert.True(Clicks("btn_Close"));
		Assert.False(Has("LevelFail"));
		// Closing the fail popup gives the HUD back.
		Assert.True(Clicks("btn_pause"));
	}

	[Fact]
	public void PauseStopsPlayAndItsButtonsResumeRestartAndGoHome()
	{
		Play();
		Assert.True(Clicks("btn_pause"));
		Assert.Equal(GS.PAUSEMENU, State);
		Assert.True(Has("LevelExit"));
		// Pause sets time scale to 0, so held stick input moves nothing.
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Clicks("btn_jump") || Clicks("btn_Camera") || Clicks("btn_pause") || Clicks("btn_attack"));
		Assert.True(Object.FindObjectOfType<SubMenuManager>().background.activeSelf);
		Run("stick 0 1", "wait 1");
		Assert.Equal(0f, Wolf.position.z);
		Assert.True(Clicks("btn_Resume"));
		Assert.Equal(GS.GAMEPLAY, State);
		Assert.False(Has("LevelExit"));
		Run("wait 0.5", "stick 0 0");
		Assert.True(Wolf.position.z > 3);
		// Cancel on the pause popup resumes like Resume.
		Run("click btn_pause", "click btn_Cancel");
		Assert.Equal(GS.GAMEPLAY, State);
		Assert.False(Has("LevelExit"));
		Assert.True(Clicks("btn_attack"));
		Run("click btn_pause", "click btn_Restart");
		// Restart puts the wolf back at the origin, resets the prey count and sets time scale back
		// to 1.
		Assert.Equal(Vector3.zero, Wolf.position);
		Assert.Equal(1, Variables.currentMissionCount);
		Assert.Equal(1f, Time.timeScale);
		Run("wait 2", "click btn_Next", "click btn_pause", "click btn_Home");
		Assert.Equal(GS.MAINMENU, State);
		Assert.Equal("MenuScene", Scene);
		// Going home clears the mission count.
		Assert.Equal(0, Variables.currentMissionCount);
	}

	[Fact]
	public void ThirdCompletionAsksToRateAndAStarOpensTheStore()
	{
		// With two completions counted, this one is the third and shows the rate popup instead of
		// the complete popup.
		Variables.rateCount = 2;
		Play();
		KillDeer();
		Run("wait 6");
		Assert.Equal(GS.RATEUS, State);
		Assert.False(Has("LevelComplete"));
		Run("click btn_Star4");
		Toggle[] stars = Go("StarsPanel").GetComponentsInChildren<Toggle>();
		// Star 4 turns on the first four toggles and marks the game as rated at once.
		Assert.Equal(new[] { true, true, true, true, false }, System.Array.ConvertAll(stars, t => t.isOn));
		Assert.Equal(1, PlayerPrefs.GetInt("isRatesUS"));
		Assert.Equal(0, Count("[url]"));
		Run("wait 0.6");
		// The store link opens only 0.6 s after the star, and the complete popup replaces the rate
		// popup.
		Assert.Equal(1, Count(Market));
		Assert.Equal(GS.LEVELCOMPLETE, State);
		Assert.True(Has("LevelComplete"));
		Assert.False(Has("RateUs"));
	}

	[Fact]
	public void OutOfCoinsCancelsBackToTheFailPopupOrOpensTheStore()
	{
		// Level 6 with five levels unlocked and no coins: skipping is neither free nor affordable.
		Play(6, 0, 5);
		Fail();
		Run("click btn_Skip");
		Assert.Equal(GS.OUTOFCOINS, State);
		Assert.True(Has("LevelOutOfCoins") && !Has("LevelFail"));
		Run("click btn_Cancel");
		Assert.Equal(GS.LEVELFAIL, State);
		Assert.True(Has("LevelFail") && !Has("LevelOutOfCoins"));
		Run("click btn_Skip", "click btn_GetMore");
		Assert.Equal(GS.STORE, State);
		// The store records OUTOFCOINS as previous, and the out-of-coins popup is closed.
		Assert.Equal(GS.OUTOFCOINS, Previous);
		Assert.True(Has("Store") && !Has("LevelOutOfCoins"));
		Open(GS.OUTOFCOINS);
		Run("click btn_Home");
		Assert.Equal(GS.MAINMENU, State);
		Assert.Equal("MenuScene", Scene);
	}

	[Fact]
	public void Hits_TakeLessOnLevels9_15_17_18_AndAtOrBelow02TheNextEmptiesTheBar()
	{
		Play();
		foreach (int level in new[] { 0, 8, 9, 14, 16, 17 })
		{
			UserPrefs.currentLevel = level;
			Bar.fillAmount = 1;
			Hurt();
			// Level indexes 0 and 9 lose 0.08 per hit; 8, 14, 16 and 17 (levels 9, 15, 17 and 18)
			// lose 0.06.
			Near(level == 0 || level == 9 ? 0.92f : 0.94f, Bar.fillAmount);
		}
		Bar.fillAmount = 0.21f;
		Hurt();
		// Still on index 17: 0.21 − 0.06 = 0.15, which is at or below 0.2, so the next hit empties
		// the bar.
		Near(0.15f, Bar.fillAmount);
		Assert.Equal(GS.GAMEPLAY, State);
		Hurt();
		Assert.Equal(0f, Bar.fillAmount);
		Assert.Equal(GS.CAMERAROTATION, State);
	}

	[Fact]
	public void Attackers_HunterShootsAfter1s_ArmyFiresInRange_MeleeHitsOncePerVisit_CarKnocksDown()
	{
		Play(6, unlock: 6);
		Wolf.position = new Vector3(0, 0, 20);
		// On level 6 (0.08 per hit) the hunter has not hit by 0.9 s; two hits land by 2.1 s (1 −
		// 0.16 = 0.84).
		Run("wait 0.9");
		Assert.Equal(1f, Bar.fillAmount);
		Run("wait 1.2");
		Near(0.84f, Bar.fillAmount);
		Run("click btn_pause", "click btn_Home");
		Play(9, unlock: 9);
		Wolf.position = new Vector3(25.6f, 0, 19.5f);
		Run("wait 2.5");
		// Level 9 (0.06 per hit) takes one army hit in 2.5 s.
		Near(0.94f, Bar.fillAmount);
		Run("click btn_pause", "click btn_Home");
		Play(14, unlock: 14);
		Transform melee = Go("WolfAttacker").transform;
		Wolf.position = melee.position + new Vector3(0, 0, -3.5f);
		Run("wait 3");
		Near(0.92f, Bar.fillAmount);
		// The melee attacker closes to under 2.1 and hits once, then not again while the wolf
		// stays.
		Assert.True(Vector3.Distance(melee.position, Wolf.position) < 2.1f);
		Run("wait 2");
		Near(0.92f, Bar.fillAmount);
		Vector3 at = Wolf.position;
		Wolf.position = new Vector3(40, 0, 0);
		Run("wait 0.2");
		// Leaving and coming back starts a new visit, which lands a second hit (0.92 − 0.08).
		Wolf.position = at;
		Run("wait 0.2");
		Near(0.84f, Bar.fillAmount);
		CarMove car = Object.FindObjectOfType<CarMove>();
		Wolf.position = car.transform.position + new Vector3(8, 0, 0);
		Run("wait 1");
		Assert.True(car.StopCar);
		// The car stops and takes 0.15 (0.84 − 0.69), knocking the wolf down; it is back up within
		// 1.5 s and still in GAMEPLAY.
		Near(0.69f, Bar.fillAmount);
		Assert.Equal("Death", Anim);
		Run("wait 1.5");
		Assert.NotEqual("Death", Anim);
		Assert.Equal(GS.GAMEPLAY, State);
		Wolf.position = new Vector3(40, 0, 0);
		Run("wait 0.1");
		car.StopCar = false;
		Bar.fillAmount = 0.1f;
		// With the bar at 0.1, one car hit empties it and ends the level.
		Wolf.position = car.transform.position + new Vector3(2.5f, 0, 0);
		Run("wait 0.1");
		Assert.Equal(0f, Bar.fillAmount);
		Assert.Equal(GS.CAMERAROTATION, State);
	}

	[Fact]
	public void CompletePopup_RetryReplays_CloseResumes_HomeGoesToMenu()
	{
		Play(2, unlock: 2);
		Complete();
		Assert.True(Clicks("btn_retry"));
		// Retry from the complete popup shows Loading and replays the same index 1 after 1.1 s.
		Assert.True(Has("Loading"));
		Assert.Equal(GS.LOADING, State);
		Run("wait 1.1");
		Assert.Equal(1, UserPrefs.currentLevel);
		Assert.Equal(Constants.totalFoodPerLevel[0, 1], Variables.currentMissionCount);
		Brief();
		Complete();
		Assert.True(Clicks("btn_Close"));
		Assert.False(Has("LevelComplete"));
		// After closing the complete popup the pause button stays blocked, unlike after closing
		// the fail popup.
		Assert.False(Clicks("btn_pause"));
		Open(GS.LEVELCOMPLETE);
		int ads = Count(Ad);
		Assert.True(Clicks("btn_Home"));
		// Going home from the complete popup shows exactly one interstitial.
		Assert.Equal(ads + 1, Count(Ad));
		Assert.Equal(GS.MAINMENU, State);
		Assert.Equal("MenuScene", Scene);
	}

	[Fact]
	public void Completion_UnlocksOnlyFromTheHighestLevel_Level18HidesNext()
	{
		Play(2, unlock: 4);
		Complete();
		// Completing level 2 with four levels unlocked leaves the count at 4; only the highest
		// unlocked level raises it.
		Assert.Equal(4, UserPrefs.unlockLevelsArrays[0]);
		Run("click btn_Home");
		Play(18, unlock: 18);
		Complete();
		Assert.Equal(18, UserPrefs.unlockLevelsArrays[0]);
		Assert.False(Clicks("btnNext"));
		Assert.False(Go("btnNext").GetComponent<Image>().enabled);
		// On the last level, Next is hidden and Home and retry move to these two positions.
		Assert.Equal(new Vector2(-61, -163), Go("btn_Home").GetComponent<RectTransform>().anchoredPosition);
		Assert.Equal(new Vector2(86, -163), Go("btn_retry").GetComponent<RectTransform>().anchoredPosition);
	}

	[Fact]
	public void RateUs_EveryThirdCompletionUnlessRated()
	{
		Play();
		Complete();
		Assert.Equal(GS.LEVELCOMPLETE, State);
		Retry();
		Complete();
		Assert.Equal(GS.LEVELCOMPLETE, State);
		Retry();
		Complete();
		// The third completion shows the rate popup and sets the counter back to 0.
		Assert.Equal(GS.RATEUS, State);
		Assert.Equal(0, Variables.rateCount);
		Run("click btn_Later");
		Retry();
		// Once rated, the popup does not appear even though the counter says third completion.
		UserPrefs.isRatesUS = true;
		Variables.rateCount = 2;
		Complete();
		Assert.Equal(GS.LEVELCOMPLETE, State);
	}

	[Fact]
	public void RateUs_ReviewNeverLaterCancelAndTheControllerStars()
	{
		// The Amazon build opens amzn links instead of market links.
		UserPrefs.isAmazonBuild = true;
		Play();
		Open(GS.RATEUS);
		Run("click btn_Review", "wait 0.6");
		Assert.Equal(1, Count("[url] amzn://apps/android?p=com.brilaro.wolf.pack.attack2016"));
		Assert.Equal(GS.LEVELCOMPLETE, State);
		// Once rated, a star only fills the stars.
		Open(GS.RATEUS);
		Run("click btn_Star2", "wait 0.6");
		Assert.Equal(1, Count("[url]"));
		Assert.Equal(GS.RATEUS, State);
		Run("click btn_Later");
		Assert.Equal(GS.LEVELCOMPLETE, State);
		Assert.False(Has("RateUs"));
		Open(GS.RATEUS);
		Run("click btn_Cancel");
		Assert.Equal(GS.LEVELCOMPLETE, State);
		Assert.Equal(GS.RATEUS, Previous);
		UserPrefs.isRatesUS = false;
		Open(GS.RATEUS);
		Run("click btn_Never");
		Assert.True(UserPrefs.isRatesUS && Variables.neverRateUs);
		Assert.False(Has("RateUs"));
		Assert.Equal(GS.LEVELCOMPLETE, State);
		Assert.True(Has("LevelComplete"));
		Open(GS.RATEUS);
		// Star3 without the btn_ prefix is the star controller's button: it shows three filled
		// stars and hides the empty ones up to the third, and opens its own link 0.6 s later.
		Run("click Star3");
		Transform filled = Go("FilledStars").transform, empty = Go("EmptyStars").transform;
		Assert.True(filled.GetChild(2).gameObject.activeSelf && !filled.GetChild(3).gameObject.activeSelf);
		Assert.True(!empty.GetChild(2).gameObject.activeSelf && empty.GetChild(3).gameObject.activeSelf);
		Run("wait 0.6");
		Assert.Equal(1, Count("[url] amzn://apps/android?p=com.example.app"));
		Assert.Equal(GS.LEVELCOMPLETE, State);
	}

	[Fact]
	public void FailSkip_FreeWithinTheUnlockCount_ElseSkipWith50Coins_ElseOutOfCoins_HomeToMenu()
	{
		Play(6, 49, 5);
		Fail();
		// Level 6 with five levels unlocked and 49 coins: one short of 50, so skipping leads to
		// OUTOFCOINS.
		Run("click btn_Skip");
		Assert.Equal(GS.OUTOFCOINS, State);
		Run("click btn_Cancel");
		UserPrefs.totalCoins = 50;
		Run("click btn_Skip");
		Assert.Equal(GS.LEVELSKIP, State);
		Assert.True(Has("LevelSkip") && !Has("LevelFail"));
		// Six unlocked is above index 5, so the next skip is free and loads index 6.
		UserPrefs.unlockLevelsArrays[0] = 6;
		Open(GS.LEVELFAIL);
		Run("click btn_Skip");
		Assert.Equal(6, UserPrefs.currentLevel);
		Assert.Equal(Constants.totalFoodPerLevel[0, 6], Variables.currentMissionCount);
		Run("wait 0.1");
		Assert.Contains("Buffalo3", Run("show"));
		Brief();
		Fail();
		Run("click btn_Home");
		Assert.Equal(GS.MAINMENU, State);
		Assert.Equal("MenuScene", Scene);
		Play(18, 0, 18);
		Fail();
		// On the last level a skip is clickable but plays no next level: it goes to the menu and
		// keeps index 17.
		Assert.Equal("", Run("click btn_Skip"));
		Assert.Equal(17, UserPrefs.currentLevel);
		Assert.Equal(GS.MAINMENU, State);
		Assert.Equal("MenuScene", Scene);
	}

	[Fact]
	public void OutOfCoins_CancelReturnsToTheStateBefore_StoreKeepsIt_AdVariantOnlyClosesItsOverlay()
	{
		Play();
		Open(GS.OUTOFCOINS);
		Run("click btn_Cancel");
		// Cancel returns to the state the popup was opened from, here GAMEPLAY.
		Assert.Equal(GS.GAMEPLAY, State);
		Assert.False(Has("LevelOutOfCoins"));
		new GameObject("VideoAd").tag = "VideoAd";
		Open(GS.OUTOFCOINS);
		Object.FindObjectOfType<LevelOutofCoinsListener>().isAdsMenu = true;
		Run("click btn_Home");
		// In the ad variant, Home only removes the VideoAd object and sets MAINMENU; the play
		// scene stays loaded.
		Assert.False(Has("VideoAd"));
		Assert.Equal(GS.MAINMENU, State);
		Assert.Equal("WolfGame_Play", Scene);
		Run("click btn_pause", "click btn_Home", "click btn_Start");
		Open(GS.OUTOFCOINS);
		Run("click btn_GetMore");
		Assert.Equal(GS.STORE, State);
		// Opened from the vehicle selection menu, the store keeps that state as previous.
		Assert.Equal(GS.VEHICLESELECTIONMENU, Previous);
	}
}
