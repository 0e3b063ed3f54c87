// Gameplay (level start, moving, attack and kill, grab and carry) through the host's commands,
// then the rules they rest on.
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Each test enters a level from the main menu the way a player does, then checks positions, bars
/// and states after timed waits. The expected numbers therefore depend on the wait lengths.
/// </summary>
public class GameplayTests : GameTest
{
	// Loads level n (from 1) from the menu at the saved level; with brief, clicks through its briefing.
	void Play(int n, bool brief = true)
	{
		// currentLevel is zero-based, so level n is stored as n - 1. It is saved because the
		// selection menu loads the saved progress.
		UserPrefs.currentLevel = n - 1;
		UserPrefs.Save();
		// The 1.7 s wait lets the play scene finish loading before the briefing is clicked.
		Run("click btn_Start", "click btn_Play", "wait 1.7");
		// One btn_Next click per briefing line; with brief false the level stays in INTRO.
		for (int i = 0; brief && i < Constants.CHALLENGE_DESCRIPTION[n - 1].Length; i++)
			Run("click btn_Next");
	}

	// From the start, runs up to the prey 15 ahead and stops next to it.
	void RunToPrey() { Run("stick 0 1", "wait 1.35", "stick 0 0"); }

	static GameObject Go(string name) { return GameObject.Find(name); }
	static Transform Wolf { get { return GameObject.FindWithTag("Player").transform; } }
	static EventHandler Hud { get { return Object.FindObjectOfType<EventHandler>(); } }
	static EnemyHealth Health(string name) { return Go(name).GetComponent<EnemyHealth>(); }
	static string Label(string name) { return Go(name).GetComponent<Text>().text; }
	/// <summary>
	/// The camera's target during briefing step i is the i-th child of "Level n" under
	/// MissionObjectives.
	/// </summary>
	static Transform Objective(int level, int i) { return Go("MissionObjectives").transform.FindChild("Level " + level).GetChild(i); }
	static Transform CameraTarget { get { return Object.FindObjectOfType<SmoothFollow>().target; } }
	/// <summary>
	/// Counts interstitial lines in all console output since the test began: splitting text holding
	/// two matches gives three pieces, so minus one gives 2.
	/// </summary>
	int Ads { get { return output.ToString().Split("[ads] interstitial").Length - 1; } }
	/// <summary>
	/// The range is inclusive and defaults to ±0.05.
	/// </summary>
	static void Near(float expected, float actual, float by = 0.05f) { Assert.InRange(actual, expected - by, expected + by); }

	[Fact]
	public void LevelStartsWithPopulationBriefingAndHud()
	{
		// Without the briefing clicks the level stays in INTRO, which is what the first half of
		// this test checks.
		Play(1, false);
		Assert.Equal(GameManager.GameState.INTRO, State);
		Assert.Equal(Vector3.zero, Wolf.position);
		Assert.Equal(4, Health("Deer").enemyHealth);
		Assert.Equal(1, Variables.currentMissionCount);
		Assert.Equal(Constants.CHALLENGE_DESCRIPTION[0][0], Label("lbl_Objective"));
		Assert.Equal(Objective(1, 0), CameraTarget);
		// Unity's Object converts to false when missing, so || here is false only if none of the
		// three exist.
		Assert.False(Go("HUD") || Go("Joystick") || Go("TutorialCanvas"));
		Assert.True(Camera.main.GetComponent<Radar>().enabled);
		// Level 1's briefing has a single line, so one click ends it and starts gameplay.
		Run("click btn_Next");
		Assert.Equal(GameManager.GameState.GAMEPLAY, State);
		Assert.Equal("EmptyBody", CameraTarget.name);
		Assert.True(Go("Joystick") && Go("TutorialCanvas"));
		Assert.False(Hud.LoadingImage.activeSelf);
		Assert.Equal("LevelTypeHuman", Go("bg_PreyCount").GetComponent<Image>().sprite.name);
		// The prey count starts at 1, the level's mission count; both spells start at 0.
		Assert.Equal(new[] { "1", "0", "0" }, new[] { Label("lbl_PreyCount"), Label("lbl_FireSpell"), Label("lbl_ThunderSpell") });
		// Level 1: the first contact with prey shows the attack hint for 2.5 s.
		Assert.False(Go("AttackNowText").GetComponent<Text>().enabled);
		// Only after first reaching the prey does the hint appear in the host's "show" output; 2.5
		// s later it is gone.
		RunToPrey();
		Assert.Contains("AttackNowText: Attack now!", Run("show"));
		Run("wait 2.5");
		Assert.DoesNotContain("AttackNowText", Run("show"));
	}

	[Fact]
	public void MovingJumpingAndCameraViews()
	{
		Play(1);
		// Half stick for 1 s gives z ≈ 2.5, one more second at full stick adds about 9 (11.5), and
		// 1 s back with a 0.1 s stop loses about 1 (10.5).
		Run("stick 0 0.5", "wait 1");
		Near(2.5f, Wolf.position.z);
		Run("stick 0 1", "wait 1");
		Near(11.5f, Wolf.position.z);
		Run("stick 0 -1", "wait 1", "stick 0 0", "wait 0.1");
		Near(10.5f, Wolf.position.z);
		float ground = Wolf.position.y;
		// A jump is 1 unit high after 0.2 s and back on the ground by 0.7 s.
		Run("click btn_jump", "wait 0.2");
		Near(ground + 1, Wolf.position.y);
		Run("wait 0.5");
		Near(ground, Wolf.position.y);
		// Each click advances the view by one from 0. Five clicks give view 5, and the 2 s wait
		// lets the camera settle before its z is checked.
		Run("click btn_Camera");
		Assert.Equal(1, UserPrefs.currentCameraControl);
		Run("click btn_Camera", "click btn_Camera", "click btn_Camera", "click btn_Camera", "wait 2");
		Assert.Equal(5, UserPrefs.currentCameraControl);
		// View 5 looks at the wolf from the front.
		Assert.True(Camera.main.transform.position.z > Wolf.position.z + 5);
	}

	[Fact]
	public void AttackKillsPreyWithPartnerAndCompletesLevel()
	{
		Play(1);
		// The partner spawns near (-8.2, 0, 8), about 0.2 off, apart from the wolf.
		Run("click btn_Partner1");
		GameObject partner = Go("Wolf_Partner 1(Clone)");
		Assert.True(Vector3.Distance(new Vector3(-8.2f, 0, 8), partner.transform.position) < 0.2f);
		RunToPrey();
		Run("click btn_attack");
		// One bite takes 4 to 2, so the health bar shows 2/4 = 0.5 and its panel becomes fully
		// visible.
		Assert.Equal(2, Health("Deer").enemyHealth);
		Assert.Equal(1, Hud.enemyHealthPanel.alpha);
		Assert.Equal(0.5f, Hud.enemyHealthBar.fillAmount);
		// The partner joins: it runs to the deer and bites it to death (2 a second) while the wolf waits.
		Run("wait 2.5");
		Assert.True(Vector3.Distance(partner.transform.position, Go("Deer").transform.position) < 1.1f);
		Assert.True(Health("Deer").checkDeath());
		Assert.Equal("Eat", Wolf.GetComponent<Animator>().CurrentState);
		Assert.Equal(0, Variables.currentMissionCount);
		Assert.Equal("0", Label("lbl_PreyCount"));
		// The end runs CAMERAROTATION for about 4.5 s, during which the body is removed;
		// LEVELCOMPLETE follows 0.5 s later, 5 s in all.
		Assert.Equal(GameManager.GameState.CAMERAROTATION, State);
		Run("wait 4.5");
		Assert.Null(Go("Deer"));
		Run("wait 0.5");
		Assert.Equal(GameManager.GameState.LEVELCOMPLETE, State);
	}

	[Fact]
	public void GrabPreyAndCarryItToTheDen()
	{
		// Level 2's prey is a hare 15 ahead, like the deer on level 1.
		Play(2);
		RunToPrey();
		Assert.Equal(0, Go("GrabButton").GetComponent<CanvasGroup>().alpha);
		// A 0.1 s Space hold attacks the hare; only after that does the grab button become
		// visible.
		Run("hold Space", "wait 0.1", "release Space", "wait 0.5");
		Assert.Equal(1, Go("GrabButton").GetComponent<CanvasGroup>().alpha);
		GameObject hare = Go("Hare");
		Run("click GrabButton", "wait 0.3");
		// A carried body is parented to the wolf's Jaw.
		Assert.Equal("Jaw", hare.transform.parent.name);
		// The direction arrow turns to the den behind the wolf.
		Assert.True(Go("DirectionArrow").transform.forward.z < -0.9f);
		// Turning back for 3 s and then running forward for 3.5 s reaches the den, which drops the
		// hare (parent null) and completes the mission.
		Run("stick 1 -1", "wait 3", "stick 0 1", "wait 3.5");
		Assert.Null(hare.transform.parent);
		Assert.Equal(0, Variables.currentMissionCount);
		Assert.Equal(GameManager.GameState.CAMERAROTATION, State);
		Run("wait 6");
		// Unity's Object converts to false once destroyed, so this checks that the hare is gone 6
		// s after the drop.
		Assert.False(hare);
	}

	// Rules the tests above rest on.

	[Fact]
	public void SpeedsFollowStickRunThresholdAndStealth()
	{
		Play(1);
		Vector3 at = Wolf.position;
		Run("stick 1 0", "wait 0.5");
		// A purely sideways stick neither turns nor moves the wolf.
		Assert.Equal(0, Wolf.eulerAngles.y);
		Assert.Equal(at.z, Wolf.position.z);
		// Each case is stick y, expected flat distance covered in 1 s, and stealth on (1) or off
		// (0): e.g. 0.9 without stealth gives 8.1.
		float[][] cases = { new[] { 0.9f, 8.1f, 0 }, new[] { 0.5f, 3.75f, 1 }, new[] { 1, 12.5f, 1 } };
		foreach (float[] c in cases)
		{
			// Stealth is set on the detector before each case, so it applies to the next second
			// only.
			Object.FindObjectOfType<NPCDetectorCougarEdition>().isStealthActive = c[2] > 0;
			at = Wolf.position;
			Run("stick 0 " + c[0].ToString(System.Globalization.CultureInfo.InvariantCulture), "wait 1");
			// Distance is measured in x and z only, so any height change from the ground does not
			// count.
			Near(c[1], Vector3.Distance(new Vector3(at.x, 0, at.z), new Vector3(Wolf.position.x, 0, Wolf.position.z)));
		}
		Run("stick 1 1", "wait 1");
		// A diagonal stick turns the wolf to about 60° of yaw after 1 s.
		Near(60, Wolf.eulerAngles.y, 0.5f);
	}

	[Fact]
	public void NoMoveInBriefingOrPauseUntilResumed()
	{
		Play(1, false);
		Run("stick 0 1", "wait 0.5", "stick 0 0");
		// During the briefing the stick is ignored and the wolf stays at the origin.
		Assert.Equal(Vector3.zero, Wolf.position);
		Run("click btn_Next", "click btn_pause", "stick 0 1", "wait 0.5");
		Assert.Equal(GameManager.GameState.PAUSEMENU, State);
		// Pause freezes movement even with the stick held.
		Assert.Equal(0, Wolf.position.z);
		Run("click btn_Resume", "wait 0.5");
		// After resuming, 0.5 s at full stick covers about 4.5 (±0.2).
		Near(4.5f, Wolf.position.z, 0.2f);
	}

	[Fact]
	public void JumpReturnsIn065SecondsAndIgnoresPressesMidJump()
	{
		Play(1);
		float ground = Wolf.position.y;
		// The second press, 0.3 s in, lands mid-jump. The wolf is down 0.65 s after the first
		// press and still down 0.3 s later, so the second press started no jump.
		Run("click btn_jump", "wait 0.3", "click btn_jump", "wait 0.35");
		Near(ground, Wolf.position.y);
		Run("wait 0.3");
		Near(ground, Wolf.position.y);
	}

	[Fact]
	public void RunButtonSwitchesAnimationAndDrainsTheBar()
	{
		Play(1);
		Animator a = Wolf.GetComponent<Animator>();
		Run("click btn_run", "wait 1");
		Assert.True(a.GetBool("Run") && !a.GetBool("Walk"));
		// One second of running drains the bar from 1 to about 0.905.
		Near(0.905f, Hud.runBar.fillAmount, 0.01f);
		Run("click btn_run", "wait 0.5");
		Assert.True(a.GetBool("Walk") && !a.GetBool("Run"));
		// 0.905 × 1.105 ≈ 1.0, so half a second of walking brings the bar back to about full.
		Near(0.905f * 1.105f, Hud.runBar.fillAmount, 0.01f);
		// A drained bar forces the wolf out of running.
		Run("click btn_run");
		// The bar is set straight to 0.02 during a run; one 0.1 s step must end the run.
		Hud.runBar.fillAmount = 0.02f;
		Run("wait 0.1");
		Assert.False(Hud.IsRun);
	}

	[Fact]
	public void CameraFollowsAtGrowingDistanceAndCyclesEightViews()
	{
		Play(1);
		Transform body = Go("EmptyBody").transform, cam = Camera.main.transform;
		// At rest the camera sits 6.97 from the body; it is about 8.97 after 2 s of running, 10
		// after 4, and falls back to about 9 one second after stopping.
		Near(6.97f, Vector3.Distance(cam.position, body.position));
		Run("stick 0 1", "wait 2");
		Near(8.97f, Vector3.Distance(cam.position, body.position), 0.1f);
		Run("wait 2");
		Near(10, Vector3.Distance(cam.position, body.position), 0.1f);
		Run("stick 0 0", "wait 1");
		Near(9, Vector3.Distance(cam.position, body.position), 0.1f);
		// Body yaw expected for views 1 to 8. The ninth click wraps the view back to 1 with yaw 0,
		// and DeltaAngle treats 359° and 0° as 1° apart.
		int[] yaw = { 0, 317, 270, 226, 180, 137, 90, 42 };
		for (int i = 0; i < 9; i++)
		{
			Run("click btn_Camera");
			Assert.Equal(i % 8 + 1, UserPrefs.currentCameraControl);
			Near(0, Mathf.DeltaAngle(yaw[i % 8], body.localEulerAngles.y), 0.5f);
		}
	}

	[Fact]
	public void PartnerFartherThan20IsPulledBehindTheWolf()
	{
		Play(5);
		Transform kid = Go("Kid_Partner").transform;
		// At 15 behind, the partner is left to walk (it moves under 1 in 0.1 s).
		kid.position = new Vector3(0, 0, -15);
		Run("wait 0.1");
		Assert.True(kid.position.z < -14);
		kid.position = new Vector3(0, 0, -40);
		Run("wait 0.02");
		// Beyond 20 it is placed at PatnerLookPosition within one 0.02 s step.
		Near(0, Vector3.Distance(Go("PatnerLookPosition").transform.position, kid.position), 0.2f);
	}

	[Fact]
	public void AttackHitsOnlyNextToPreyOncePerCooldown()
	{
		Play(1);
		Run("click btn_attack", "wait 0.2");
		// Attacking away from the prey does no damage.
		Assert.Equal(4, Health("Deer").enemyHealth);
		// The attack button's press (OnAttackDown) holds the melee attack for 0.32 s, then SetFree frees it.
		PlayerController wolf = Wolf.GetComponent<PlayerController>();
		Run("send HUD OnAttackDown");
		Assert.True(wolf.isAttack);
		Run("wait 0.35");
		Assert.False(wolf.isAttack);
		RunToPrey();
		Run("hold Space", "wait 1");
		// Holding Space for 1 s lands one bite (4 to 2); by 1.6 s a second one lands (0), so the
		// cooldown lies between 1 and 1.6 s.
		Assert.Equal(2, Health("Deer").enemyHealth);
		Run("wait 0.6", "release Space");
		Assert.Equal(0, Health("Deer").enemyHealth);
	}

	[Fact]
	public void AnimalKillsCountOnlyOnTheirLevelsAndTheLastCompletes()
	{
		Play(2);
		// On level 2 the stag is not prey: four damage leaves the mission count at 1 and the stag
		// where it stood.
		Health("Stag").getDamage(4);
		Run("wait 0.1");
		Assert.Equal(1, Variables.currentMissionCount);
		Assert.Equal(new Vector3(-15, 0, 5), Go("Stag").transform.position);
		Health("Hare").getDamage(1);
		Run("wait 0.1");
		// A hit on the real prey still shows the enemy health panel.
		Assert.Equal(1, Hud.enemyHealthPanel.alpha);
		// Restart uses the in-memory level, so this reloads level 7, which needs three kills: one
		// leaves 2 and two more end it.
		UserPrefs.currentLevel = 6;
		Run("click btn_pause", "click btn_Restart", "wait 0.5", "click btn_Next");
		Health("Deer1").getDamage(4);
		Run("wait 0.1");
		Assert.Equal(2, Variables.currentMissionCount);
		Assert.Equal("2", Label("lbl_PreyCount"));
		Assert.Equal(GameManager.GameState.GAMEPLAY, State);
		Health("Stag2").getDamage(4);
		Health("Buffalo3").getDamage(4);
		Run("wait 0.2");
		Assert.Equal(GameManager.GameState.CAMERAROTATION, State);
	}

	[Fact]
	public void CarriedBodyBlocksAttackAndGrabAgainDropsIt()
	{
		Play(2);
		RunToPrey();
		Run("click btn_attack", "wait 0.5");
		// A copy of the hare placed beside it, to check that the grab takes just one body.
		GameObject twin = Object.Instantiate(Go("Hare"), Go("Hare").transform.position + Vector3.right, Quaternion.identity);
		Run("click GrabButton", "wait 0.3");
		NPCDetectorCougarEdition jaw = Object.FindObjectOfType<NPCDetectorCougarEdition>();
		// The copy is named "Hare(Clone)", so the name shows the original was taken.
		Assert.Equal("Hare", jaw.GrabedObejctInMouth.name);
		Assert.Null(twin.transform.parent);
		Run("click btn_attack");
		// While carrying, an attack does not start a kill.
		Assert.False(jaw.KillIt);
		Run("click GrabButton");
		Assert.Null(Go("Hare").transform.parent);
		Assert.Null(jaw.GrabedObejctInMouth);
		Assert.False(Wolf.GetComponent<Animator>().GetBool("Grab"));
		// A body dropped away from the den does not count, so the mission stays at 1 and attacking
		// works again.
		Assert.Equal(1, Variables.currentMissionCount);
		Run("click btn_attack");
		Assert.True(jaw.KillIt);
	}

	[Fact]
	public void Level4BriefingHasTwoStepsAndLevel2ShowsTheRadarHint()
	{
		Play(4, false);
		// Level 4's briefing has two steps, each aiming the camera at its own objective, with the
		// HUD hidden until the end.
		for (int i = 0; i < 2; i++)
		{
			Assert.Equal(GameManager.GameState.INTRO, State);
			Assert.Equal(Constants.CHALLENGE_DESCRIPTION[3][i], Label("lbl_Objective"));
			Assert.Equal(Objective(4, i), CameraTarget);
			Assert.Null(Go("HUD"));
			Run("click btn_Next");
		}
		Assert.Equal(GameManager.GameState.GAMEPLAY, State);
		Assert.NotNull(Go("HUD"));
		// Once the briefing ends, the objective controller is gone.
		Assert.Null(Object.FindObjectOfType<MissionObjectiveController>());
		UserPrefs.currentLevel = 1;
		// On level 2 the radar hint appears between 1.9 and 2.1 s after the briefing and is gone
		// 2.5 s later.
		Run("click btn_pause", "click btn_Restart", "wait 0.5", "click btn_Next", "wait 1.9");
		Assert.DoesNotContain("RadarText", Run("show"));
		Run("wait 0.2");
		Assert.Contains("RadarText", Run("show"));
		Run("wait 2.5");
		Assert.DoesNotContain("RadarText", Run("show"));
	}

	[Fact]
	public void LaterStartsShowInterstitialsAndQualityIsChosenOnce()
	{
		// Resets the ad counter and the one-time quality flag, which outlive a single level.
		Constants.AdsCounter = 0;
		StaticVariables.onlyOnce = false;
		Play(1);
		Run("wait 5");
		// No interstitial in the first 5 s of the first start.
		Assert.Equal(0, Ads);
		Assert.True(StaticVariables.onlyOnce && StaticVariables.SystemMemorySize == SystemInfo.systemMemorySize);
		// A value the game could not have read; it survives the restart, so the quality is chosen
		// only once.
		StaticVariables.SystemMemorySize = 3;
		Run("click btn_pause");
		int paused = Ads;
		Run("click btn_Restart", "wait 4.9");
		// After the restart two more interstitials appear by 4.9 s and a third by 5.1 s.
		Assert.Equal(paused + 2, Ads);
		Run("wait 0.2");
		Assert.Equal(paused + 3, Ads);
		Assert.Equal(3, StaticVariables.SystemMemorySize);
	}
}
