/*
 * Exercises the gameplay scene's scripts by loading it through the menu, moving the wolf by hand
 * and advancing the clock with wait commands. It then reads back components, animator flags, AI
 * working memory, saved progress and the clip last played on the sound manager's effects source.
 * Most tests enter gameplay through Load or Play before they look up scene objects. The first sway
 * checks run in the menu, and the maths tests need no scene at all.
 */
using System;
using System.Linq;
using RAIN.Core;
using RAIN.Memory;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// Score, the HUD's other calls, the world's creatures and props, state scripts, effects and maths
// helpers; the world's objects are in host/World.cs.
public class WorldTests : GameTest
{
	static GameObject Find(string name) => GameObject.Find(name);
	static T Get<T>(string name) where T : Component => Find(name).GetComponent<T>();
	static Transform TransformOf(string name) => Find(name).transform;
	static Transform Wolf => GameObject.FindWithTag("Player").transform;
	/// <summary>
	/// Reads the RAIN working memory of the AI rig under the named object; Target is its "Target"
	/// item, where that AI is heading.
	/// </summary>
	static RAINMemory Mind(string name) => Find(name).GetComponentInChildren<AIRig>().AI.WorkingMemory;
	static GameObject Target(string name) => Mind(name).GetItem<GameObject>("Target");
	/// <summary>
	/// The sound manager's second AudioSource plays effects; tests read or clear its clip to see
	/// which effect played last.
	/// </summary>
	static AudioSource Effects => SingeltonBase<SoundManager>.Instance.GetComponents<AudioSource>()[1];
	static float Alpha(string name) => Get<CanvasGroup>(name).alpha;
	static EventHandler Hud => Object.FindObjectOfType<EventHandler>();
	/// <summary>
	/// Passes when the two points lie closer than the tolerance, 0.01 by default, and prints the
	/// actual value on failure.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual, float by = 0.01f) => Assert.True(Vector3.Distance(expected, actual) < by, actual.ToString());
	static void Set(Animator a, params string[] on) { foreach (string b in on) a.SetBool(b, true); }
	// Moves the wolf (to an object, offset) and lets 0.1 s run.
	void Go(Vector3 p) { Wolf.position = p; Run("wait 0.1"); }
	/// <summary>
	/// The offset is in x and z only; y stays the object's own.
	/// </summary>
	void Put(string name, float dx = 0, float dz = 0) => Go(TransformOf(name).position + new Vector3(dx, 0, dz));

	// The menu loads the gameplay a second after Play; Load returns after the scene's first frame (Start).
	void Load()
	{
		Run("click btn_Start", "click btn_Play");
		// The menu loads the gameplay scene about a second after Play, so frames are stepped until
		// the name changes.
		while (Application.loadedLevelName != "WolfGame_Play")
			Engine.Frame();
		Engine.Frame();
	}
	/// <summary>
	/// A second of intro, then Next leaves it for GAMEPLAY.
	/// </summary>
	void Play() { Load(); Run("wait 1", "click btn_Next"); }

	[Fact]
	public void KnockedVaseScores500ShownThenHidden()
	{
		Play();
		Run("send LevelEvents BreakableObjectsFunc");
		ScoreManager.AddScore(Find("VasoB"));
		// A vase scores 500, shown as an event line and in the HUD, and saved to totalScore.
		Assert.Equal(new[] { "+ 500 Points", "500" }, new[] { Get<Text>("lbl_EventDescription").text, Get<Text>("lbl_PointsHUD").text });
		Assert.True(Alpha("bg_Event") == 1 && PlayerPrefs.GetInt("totalScore") == 500);
		// The event panel is hidden again about two seconds later.
		Run("wait 2.1");
		Assert.Equal(0f, Alpha("bg_Event"));
		Assert.DoesNotContain("+ 500 Points", Run("show"));
	}

	[Fact]
	public void ScoreByExactNameAndTheFloatingScoreFades()
	{
		Play();
		Run("wait 0.5");
		// Half a second in, the floating score has risen to y 3.5 and faded to alpha 0.5; by 2.1 s
		// it is destroyed.
		Assert.Equal(3.5f, TransformOf("ScoreText").position.y, 1);
		Assert.Equal(0.5f, Get<TextMesh>("ScoreText").color.a, 1);
		Run("wait 1.6", "send LevelEvents BreakableObjectsFunc");
		Assert.Null(Find("ScoreText"));
		// Scoring matches names exactly: the copy is named VasoB(Clone) and doesn't earn a vase's
		// 500; these three add 100 in all, and a bottle adds 10 more.
		foreach (GameObject g in new[] { Find("Rat"), Object.Instantiate(Find("VasoB")), Find("BreakableObjects") })
			ScoreManager.AddScore(g);
		Assert.Equal(100, UserPrefs.totalScore);
		ScoreManager.AddScore(Find("Bottle"));
		Assert.Equal(110, UserPrefs.totalScore);
	}

	[Fact]
	public void HudRefillTutorialTriggerButtonAndQuestFailure()
	{
		Play();
		Hud.playerHealthBar.fillAmount = 0.5f;
		Variables.isWhaleArea = true;
		Run("send HUD updateHealthBar", "send HUD ToggleTutorialPanel 1.0", "send HUD ShowTriggerButton");
		// updateHealthBar raises a half-full bar to 0.8.
		Assert.Equal(0.8f, Hud.playerHealthBar.fillAmount, 3);
		Assert.Equal(1f, Alpha("TutorialPanel"));
		// In the whale area the trigger button carries the ride-on-whale-up action, and clicking
		// it parents the wolf to the whale.
		Assert.Contains("btn_Trigger [ride-on-whale-up]", Run("show", "click btn_Trigger"));
		Assert.Equal(TransformOf("Whale"), Wolf.parent);
		Assert.Contains("not clickable", Run("send HUD HideTriggerButton", "click btn_Trigger"));
		Get<CanvasGroup>("bg_Time").alpha = 1;
		// Failure stops the timer by hiding its panel and opens the quest choice.
		Assert.Contains("lbl_Title: Pick a quest", Run("send HUD stopTimerOnFailure", "show"));
		Assert.Equal(0f, Alpha("bg_Time"));
	}

	[Fact]
	public void SpellCountersNeverBelowZeroAndTheChallengeCountdown()
	{
		Play();
		// True uses a spell and false adds one, id 0 fire and 1 thunder; from empty counters
		// thunder goes 0 (held at zero), 1, 2, 1, 0, 0 and fire 0 then 1, while id 2 touches
		// neither.
		foreach (var (id, use) in new[] { (0, true), (1, true), (0, false), (1, false), (1, false), (1, true), (2, false), (1, true), (1, true) })
			Hud.setSpellCounter(id, use);
		Assert.Equal(new[] { 1, 0 }, new[] { UserPrefs.fireSpellCounter, UserPrefs.thunderSpellCounter });
		Assert.Equal("0", Hud.thunderSpellCounter.text);
		// The first commit's challenge tables are empty, and ChallengeManager says so.
		Variables.areaID = 2;
		Object.Instantiate(Resources.Load("ChallengeStartCounter"));
		Run("wait 0.1");
		Assert.Null(Find("Joystick"));
		CanvasGroup[] steps = Find("ChallengeStartCounter(Clone)").GetComponentsInChildren<CanvasGroup>();
		// The four countdown steps light one at a time, 1.5 s apart, each at full alpha with
		// animate set; the joystick is hidden meanwhile.
		for (int i = 0; i < 4; i++, Run("wait 1.5"))
			Assert.Equal(new[] { i == 0, i == 1, i == 2, i == 3 }, steps.Select(s => s.alpha == 1 && s.GetComponent<Animator>().GetBool("animate")));
		// After the last step the counter is gone, the joystick is back and the challenge area is
		// set from areaID.
		Assert.True(!Find("ChallengeStartCounter(Clone)") && Find("Joystick") && Variables.currentChallengeArea == 2);
		Assert.Contains("No challenges for area 2", output.ToString());
	}

	[Fact]
	public void WolfHitsTheJetSkiAndThrowsItsRider()
	{
		Play();
		// The jet ski's AI moves on from waypoint 2 to 3 within three seconds.
		Assert.Equal("JetSkiPoint2", Target("JetSki").name);
		Run("wait 3");
		Assert.Equal("JetSkiPoint3", Target("JetSki").name);
		// Touching the jet ski detaches its rider, turns on swimming and its collider, and marks
		// it under attack.
		Put("JetSki");
		Assert.True(TransformOf("JetSkiRider").parent == null && Get<StartSwimming>("JetSkiRider").enabled && Get<BoxCollider>("JetSkiRider").enabled);
		Assert.True(Get<Animator>("JetSkiRider").GetBool("Swim") && Mind("JetSkiRider").GetItem<bool>("UnderAttack"));
		Run("wait 1");
		Vector3 stopped = TransformOf("JetSki").position;
		Run("wait 0.5");
		// Within a second the riderless jet ski stops for good.
		Assert.Equal(stopped, TransformOf("JetSki").position);
	}

	[Fact]
	public void BirdsWalkOffWithin10AndFlyAwayWithin5()
	{
		Play();
		Transform bird = TransformOf("Bird");
		Animator a = bird.GetComponent<Animator>();
		Put("Bird", 8, 0);
		Run("wait 0.2");
		// A wolf 8 units along +x makes the bird turn away to face -x.
		Assert.True(bird.forward.x < -0.99f);
		Go(Vector3.zero);
		Put("Bird", 0, 8);
		Run("wait 0.2");
		// Approached within 8, the bird walks off and stops idle once 10 units away; within 4 it
		// flies up, and about 14 s later it is destroyed.
		Assert.True(a.GetBool("IsWalk") && Vector3.Distance(bird.position, Wolf.position) > 8.5f);
		Run("wait 1");
		Assert.True(a.GetBool("IsIdle"));
		Assert.InRange(Vector3.Distance(bird.position, Wolf.position), 10f, 10.1f);
		Put("Bird", 0, 4);
		Run("wait 0.4");
		Assert.True(a.GetBool("IsFly") && bird.position.y > 0 && Vector3.Distance(bird.position, Wolf.position) > 4);
		Run("wait 14");
		Assert.Null(Find("Bird"));
	}

	[Fact]
	public void ShoutingManWanderersAndShark()
	{
		Play();
		Put("ShoutingMan", 3, 3);
		Assert.True(Get<Animator>("ShoutingMan").GetBool("ShoutNow"));
		// The wolf at offset (3, 3) lies 45 degrees from forward, atan2(3, 3), and the shouting
		// man turns to face it.
		Assert.Equal(45f, TransformOf("ShoutingMan").eulerAngles.y, 0);
		// The front re-routes, unless the wolf is inside the body too.
		Assert.StartsWith("AnimalPoint", Target("WanderingDeer").name);
		// With its target cleared, the deer gets a new one when the wolf is 3 units in front; the
		// hiker, first stood on and then met 1.4 units in front, stays without one.
		Mind("WanderingDeer").SetItem<GameObject>("Target", null);
		Put("WanderingDeer", 0, 3);
		Put("WanderingHiker");
		Mind("WanderingHiker").SetItem<GameObject>("Target", null);
		Put("WanderingHiker", 0, 1.4f);
		Assert.True(Target("WanderingDeer") && !Target("WanderingHiker"));
		Put("Shark");
		// The shark wakes near the wolf, playing Animal1, and its animator stops once the wolf
		// leaves.
		Assert.True(Get<Animator>("Shark").enabled && Get<SharkController>("Shark").isActive && Effects.clip.name == "Animal1");
		Go(Vector3.zero);
		Assert.False(Get<Animator>("Shark").enabled);
		// A saved enemy transform respawns the shark between 9.9 and 10.1 s later at that
		// position, its yaw of 90 degrees facing +x.
		Object.FindObjectOfType<SpawnManager>().saveEnemyTransform(new EnemyBO { enemyPosition = new Vector3(-95, 0, 10), enemyRotation = Quaternion.Euler(0, 90, 0) });
		Run("wait 9.9");
		Assert.Null(Find("Shark(Clone)"));
		Run("wait 0.2");
		Near(new Vector3(-95, 0, 10), TransformOf("Shark(Clone)").position);
		Near(Vector3.right, TransformOf("Shark(Clone)").forward);
	}

	[Fact]
	public void ThunderFollowsLightningEvery3sAndSoundsEvery4sWhileActive()
	{
		Play();
		Transform thunder = TransformOf("Thunder"), spot = TransformOf("LightningPos");
		Vector3 a = new Vector3(-75, 35, 40), b = new Vector3(-80, 30, 30);
		spot.position = a;
		Run("wait 2.2");
		// The thunder jumps to the lightning spot only at intervals: the spot moved at 2.2 s is
		// not yet followed at 3.7 s but is by 5.3 s.
		Assert.Equal(a, thunder.position);
		spot.position = b;
		Run("wait 1.5");
		Assert.Equal(a, thunder.position);
		Run("wait 1.6");
		Assert.Equal(b, thunder.position);
		Get<ThunderRotation>("Thunder").setIsThunderActive(true);
		Run("wait 0.1");
		Assert.Equal("THUNDERSOUND", Effects.clip.name);
		Effects.clip = null;
		// While active the sound repeats every four seconds: a cleared clip is not set again at
		// 3.8 s but is by 4.0 s.
		Run("wait 3.8");
		Assert.Null(Effects.clip);
		Run("wait 0.2");
		Assert.Equal("THUNDERSOUND", Effects.clip.name);
		Get<ThunderRotation>("Thunder").setIsThunderActive(false);
		Effects.clip = null;
		spot.position = a;
		Run("wait 4.1");
		// Once inactive, neither the sound nor the follow happens for 4.1 s.
		Assert.True(Effects.clip == null && thunder.position == a);
	}

	[Fact]
	public void HornSoundsWhenTheCarEntersAndWheelsSpinUntilItStops()
	{
		Load();
		AudioSource horn = Camera.main.GetComponent<AudioSource>();
		Assert.False(horn.isPlaying);
		Run("wait 2", "click btn_Next");
		// The horn on the main camera starts with gameplay, not during the intro.
		Assert.True(horn.isPlaying);
		Quaternion q = TransformOf("Wheel1").rotation;
		Run("wait 0.1");
		Assert.NotEqual(q, TransformOf("Wheel1").rotation);
		Put("CarStop");
		q = TransformOf("Wheel1").rotation;
		Vector3 car = TransformOf("Car").position;
		Run("wait 0.2");
		// At CarStop the car and its wheels freeze.
		Assert.True(q == TransformOf("Wheel1").rotation && car == TransformOf("Car").position);
	}

	[Fact]
	public void DecorationPropCollectedOnceAndPlacedHomeOnLaterLoads()
	{
		Play();
		Transform bed = TransformOf("MermaidBed");
		Put("MermaidBed");
		// Touching the bed opens the decorate popup, plays Collectible4, removes its silhouette
		// and puts it at its home spot, with the sparkle and BedController off for three seconds.
		Assert.True(Find("DecorateHomePopup(Clone)") && Effects.clip.name == "Collectible4" && !Find("MermaidBedSilhoutte"));
		Assert.Equal(TransformOf("MermaidBedHome").position, bed.position);
		Assert.False(bed.FindChild("Sparkle").gameObject.activeSelf || bed.GetComponent<BedController>().enabled);
		Run("wait 3");
		Assert.True(bed.GetComponent<BedController>().enabled);
		Object.Destroy(Find("DecorateHomePopup(Clone)"));
		Put("MermaidBedHome");
		// A prop already collected gives no second popup.
		Assert.Null(Find("DecorateHomePopup(Clone)"));
		UserPrefs.Load();
		Application.LoadLevel("WolfGame_Play");
		Run("wait 0.1");
		// After reloading saved progress the bed starts at home, while the uncollected mirror
		// stays away with its silhouette.
		Assert.Equal(TransformOf("MermaidBedHome").position, TransformOf("MermaidBed").position);
		Assert.True(Get<BedController>("MermaidBed").enabled && !Find("MermaidBedSilhoutte") && Find("MirrorSilhoutte"));
		Assert.NotEqual(TransformOf("MirrorHome").position, TransformOf("Mirror").position);
	}

	[Fact]
	public void TimedDestroysRagdollVillageAndEventGroups()
	{
		Play();
		Assert.NotNull(Find("DustCloud"));
		Run("wait 3");
		// The dust cloud destroys itself within three seconds.
		Assert.Null(Find("DustCloud"));
		DeAttachParent spear = Get<DeAttachParent>("DroppedSpear");
		Variables.currentMissionCount = 0;
		spear.ParentNull = true;
		Run("wait 2.6");
		Variables.currentMissionCount = 1;
		// While currentMissionCount is 0 the spear clears ParentNull after 2.6 s and stays; with a
		// count of 1 the same flag removes it within 0.05 s.
		Assert.False(spear.ParentNull);
		spear.ParentNull = true;
		Run("wait 0.05");
		Assert.Null(Find("DroppedSpear"));
		Rigidbody[] bones = Find("Ragdoll").GetComponentsInChildren<Rigidbody>();
		Assert.True(bones.All(b => b.isKinematic));
		Run("hold Space", "wait 0.05", "release Space");
		// The ragdoll's bones are kinematic until an attack, after which all use physics and the
		// animator is off.
		Assert.False(bones.Any(b => b.isKinematic) || Get<Animator>("Ragdoll").enabled);
		Assert.NotNull(Find("House1"));
		Put("Village");
		Go(Vector3.zero);
		// Entering the village and leaving it removes House1; the two events then enable NavMesh2
		// and both rigs, with NavMesh1 absent.
		Assert.Null(Find("House1"));
		Put("Village");
		Run("send LevelEvents NavMesh2Enabled", "send LevelEvents AIRigEnabled");
		Assert.True(Find("House2") && Find("NavMesh2") && Find("AIRig1") && Find("AIRig2") && !Find("NavMesh1"));
		// No message sent in the test failed to find its receiver.
		Assert.DoesNotContain("couldn't be called", output.ToString());
	}

	[Fact]
	public void StateScriptsRunOnEntryAndExit()
	{
		Play();
		Animator w = Wolf.GetComponent<Animator>(), deer = Get<Animator>("Deer");
		string[] cleared = { "NormalAttack", "Attack", "IsHit", "Grab" }, npc = { "Run", "Walk", "GetHit", "Swim", "BiteLow", "BiteHigh" };
		Set(w, cleared);
		Run("wait 0.3");
		// Of the four flags set, the NormalAttack state wins.
		Assert.Equal("NormalAttack", w.CurrentState);
		Set(w, "JumpAttack");
		Run("wait 0.6");
		// Entering JumpAttack clears NormalAttack.
		Assert.True(w.CurrentState == "JumpAttack" && !w.GetBool("NormalAttack"));
		// The clip ends: the state is left with its flag still set, and its exit script clears it.
		Run("wait 0.2");
		Assert.True(w.CurrentState == "Idle" && !w.GetBool("JumpAttack"));
		Set(w, "Death");
		Engine.Frame();
		// Death's entry clears its own flag in the same frame; 1.1 s later the wolf is back in
		// Idle with all four attack flags clear.
		Assert.True(w.CurrentState == "Death" && !w.GetBool("Death"));
		Run("wait 1.1");
		Assert.True(w.CurrentState == "Idle" && !cleared.Any(w.GetBool));
		Set(w, "Eat");
		Run("wait 0.1");
		Assert.True(w.CurrentState == "Eat" && !w.GetBool("Eat"));
		Set(deer, npc);
		Run("wait 0.05");
		Assert.Equal("Run", deer.CurrentState);
		// With all six set the deer enters Run, whose entry clears the other five.
		Assert.Equal(new[] { "Run" }, npc.Where(deer.GetBool));
		Set(deer, "Walk", "GetHit");
		deer.SetBool("Run", false);
		Run("wait 0.05");
		// Leaving Run for Walk clears GetHit.
		Assert.True(deer.CurrentState == "Walk" && !deer.GetBool("GetHit") && !deer.GetBool("Run"));
	}

	[Fact]
	public void NoticesSlideAndEffectsAnswerTheirMessages()
	{
		Load();
		Run("wait 1");
		// Packs the banner's y, the side panel's x and the description panel's y into one vector
		// for a single Near check.
		Func<Vector3> slides = () => new Vector3(TransformOf("Banner").position.y, TransformOf("SidePanel").position.x, TransformOf("AnimalDescriptionPanel").position.y);
		Near(new Vector3(0.5f, -0.17f, 2), slides(), 0.03f);
		Run("wait 1.1", "send AnimalDescriptionPanel CloseAnimate", "wait 2.1", "send Statue OnBecameInvisible");
		Near(new Vector3(0, 0.65f, 3), slides());
		// Becoming invisible turns off the statue's renderer and its rig's animator; becoming
		// visible turns both back on.
		Assert.False(Get<MeshRenderer>("Statue").enabled || Get<Animator>("StatueRig").enabled);
		float fade = Get<MeshRenderer>("FadeSign").material.color.a;
		Run("send Statue OnBecameVisible", "send ReflectionCamera OnPostRender");
		Assert.True(Get<MeshRenderer>("Statue").enabled && Get<Animator>("StatueRig").enabled);
		// The reflection camera renders into the shared static reflection texture.
		Assert.Same(MirrorReflection.m_ReflectionTexture, Get<Camera>("ReflectionCamera").targetTexture);
		// The fade sign's alpha drops by 0.02 within that one run.
		Assert.Equal(fade - 0.02f, Get<MeshRenderer>("FadeSign").material.color.a, 3);
		Run("send Wolf(Clone) playStealthEffect", "send Wolf(Clone) playSkidEffect", "send Wolf(Clone) stopStealthEffect");
		// Stopping stealth removes only its own effect; the skid effect remains.
		Assert.True(Find("SkidEffect") && !Find("StealthEffect"));
	}

	[Fact]
	public void CatSwaysPulsesWavesSpritesAndDeviceQuality()
	{
		Transform cat = Object.FindObjectOfType<CatRotateScript>().transform;
		foreach (float y in new[] { 210f, 150f, 210f })
		{
			Run("wait 3");
			// In the menu the cat sways between yaw 210 and 150, reaching one end every three
			// seconds.
			Assert.Equal(y, cat.eulerAngles.y, 1f);
		}
		StaticVariables.onlyOnce = false;
		StaticVariables.supportShadows = true;
		StaticVariables.SystemMemorySize = 2000;
		Play();
		// With onlyOnce false, shadows supported and 2000 of memory, the quality check sets hard
		// shadows, marks itself done and clears supportShadows, so the later reload has no
		// shadows.
		Assert.Equal(LightShadows.Hard, Object.FindObjectOfType<Light>().shadows);
		Assert.True(StaticVariables.onlyOnce && !StaticVariables.supportShadows);
		CanvasGroup feed = Object.FindObjectOfType<FeedPlayerController>().GetComponent<CanvasGroup>();
		Assert.Equal(0f, feed.alpha);
		feed.GetComponent<FeedPlayerController>().startFade = true;
		Run("wait 1.5");
		float low = 1, high = 0;
		for (int i = 0; i < 120; i++, Engine.Frame())
		{
			low = Mathf.Min(low, feed.alpha);
			high = Mathf.Max(high, feed.alpha);
		}
		// Once started, the feed panel pulses between about 0.19 and 0.81 alpha.
		Assert.True(low > 0.18f && low < 0.2f && high > 0.8f && high < 0.82f);
		// The sea's first vertex follows 10 · sin(t − 2).
		Assert.Equal(Mathf.Sin(Time.time - 2) * 10, Get<MeshFilter>("Sea").mesh.vertices[0].y, 3);
		// img1 to img3 show the img1 texture and img4 its own; tempScript's img2 is 300 by 200 and
		// img3 250 by 200.
		Assert.Equal(new[] { "img1", "img1", "img1", "img4" }, Enumerable.Range(1, 4).Select(i => Get<Image>("img" + i).sprite.texture.name));
		tempScript s = Get<tempScript>("img1");
		Assert.Equal(new[] { 300, 200, 250, 200 }, new[] { s.img2.width, s.img2.height, s.img3.width, s.img3.height });
		Application.LoadLevel("WolfGame_Play");
		Run("wait 0.05");
		Assert.Equal(LightShadows.None, Object.FindObjectOfType<Light>().shadows);
	}

	[Fact]
	public void MathsHelpers()
	{
		// From yaw 350 to 10 the difference is taken the short way, +20, not −340.
		Near(new Vector3(0, 20, 0), UtilityFunctions.eulerAnglesBetween(Quaternion.Euler(0, 350, 0), Quaternion.Euler(0, 10, 0)));
		// 5 in the range 0 to 10 maps onto 100 to 200 as 100 + 5/10 · 100 = 150.
		Assert.Equal(150f, UtilityFunctions.scale(0, 10, 100, 200, 5));
		Vector3 p = new Vector3(0.2f, 0, 0.2f), a = Vector3.zero, b = Vector3.forward, c = Vector3.right;
		// (0.2, 0, 0.2) lies inside the triangle of the origin, forward and right on the xz plane.
		Assert.True(Tools.IsPointInsideTriangle(ref p, ref a, ref b, ref c));
		// An edge's line is its end minus its start.
		Assert.Equal(new Vector3(2, 0, 0), new Edge(new Point(a), new Point(new Vector3(2, 0, 0))).line);
	}

	[Fact]
	public void TrianglesEdgeAndDegenerateAndPartWayTurns()
	{
		Vector3 a = Vector3.zero, b = Vector3.forward, c = Vector3.right, edge = new Vector3(0.5f, 0, 0), line = new Vector3(2, 0, 0);
		// A point on an edge counts as inside; a flat triangle with all corners on the x axis
		// contains nothing.
		Assert.True(Tools.IsPointInsideTriangle(ref edge, ref a, ref b, ref c));
		Assert.False(Tools.IsPointInsideTriangle(ref edge, ref a, ref c, ref line));
		// Toward a target 45 degrees up: the horizontal turn keeps level, the other pitches a tenth of the way.
		Transform obj = new GameObject("obj").transform, up = new GameObject("up").transform;
		up.position = new Vector3(0, 10, 10);
		UtilityFunctions.lookAtTargetHorizontal(obj, up, 6);
		Near(Vector3.forward, obj.forward);
		UtilityFunctions.lookAtTarget(obj, up, 6);
		// The pitch moves a tenth of 45 degrees, 4.5 up, which reads as 360 − 4.5 = 355.5.
		Assert.Equal(355.5f, obj.eulerAngles.x, 1);
	}
}
