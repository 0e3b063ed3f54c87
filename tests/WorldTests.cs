using System;
using System.Linq;
using RAIN.Core;
using RAIN.Memory;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// Jobs 20-25: score, the HUD's other calls, the world west of the wolf's start (host/World.cs), the
// Animator state scripts, effects and UI animation, the maths helpers.
public class WorldTests : GameTest
{
	static GameObject O(string name) => GameObject.Find(name);
	static Transform T(string name) => O(name).transform;
	static Transform Wolf => GameObject.FindWithTag("Player").transform;
	static void Put(string name, float dx = 0, float dz = 0) => Wolf.position = T(name).position + new Vector3(dx, 0, dz);
	static RAINMemory Mind(string name) => O(name).GetComponentInChildren<AIRig>().AI.WorkingMemory;
	static AudioSource Effects => SingeltonBase<SoundManager>.Instance.GetComponents<AudioSource>()[1];
	static float Alpha(string name) => O(name).GetComponent<CanvasGroup>().alpha;
	static EventHandler Hud => Object.FindObjectOfType<EventHandler>();
	// The menu loads the gameplay a second after Play; Load returns after the scene's first frame (Start).
	void Load()
	{
		Run("click btn_Start", "click btn_Play");
		while (Application.loadedLevelName != "WolfGame_Play")
			Engine.Frame();
		Engine.Frame();
	}
	void Play()
	{
		Load();
		Run("wait 1", "click btn_Next");
	}
	static void Near(Vector3 expected, Vector3 actual) => Assert.True(Vector3.Distance(expected, actual) < 0.01f, actual.ToString());

	[Fact]
	public void Job20_KnockedVaseScores500ShownThenHidden()
	{
		Play();
		Run("send LevelEvents BreakableObjectsFunc");
		ScoreManager.AddScore(O("VasoB"));
		Assert.Equal("+ 500 Points", O("lbl_EventDescription").GetComponent<Text>().text);
		Assert.Equal(1f, Alpha("bg_Event"));
		Assert.Equal("500", O("lbl_PointsHUD").GetComponent<Text>().text);
		Assert.Equal(500, PlayerPrefs.GetInt("totalScore"));
		Run("wait 2.1");
		Assert.Equal(0f, Alpha("bg_Event"));
	}

	[Fact]
	public void ScoreByExactNameAndTheFloatingScoreFades()
	{
		Play();
		Run("wait 0.5");
		Transform text = T("ScoreText");
		Assert.Equal(3.5f, text.position.y, 1);
		Assert.Equal(0.5f, text.GetComponent<TextMesh>().color.a, 1);
		Run("wait 1.6");
		Assert.Null(O("ScoreText"));
		Run("send LevelEvents BreakableObjectsFunc");
		ScoreManager.AddScore(O("Rat"));
		ScoreManager.AddScore(Object.Instantiate(O("VasoB")));
		ScoreManager.AddScore(O("BreakableObjects"));
		Assert.Equal(100, UserPrefs.totalScore);
		ScoreManager.AddScore(O("Bottle"));
		Assert.Equal(110, UserPrefs.totalScore);
	}

	[Fact]
	public void Job21_HudRefillTutorialTriggerButtonAndQuestFailure()
	{
		Play();
		Hud.playerHealthBar.fillAmount = 0.5f;
		Variables.isWhaleArea = true;
		Run("send HUD updateHealthBar", "send HUD ToggleTutorialPanel 1.0", "send HUD ShowTriggerButton");
		Assert.Equal(0.8f, Hud.playerHealthBar.fillAmount, 3);
		Assert.Equal(1f, Alpha("TutorialPanel"));
		Assert.Contains("btn_Trigger [ride-on-whale-up]", Run("show"));
		Run("click btn_Trigger");
		Assert.Equal(T("Whale"), Wolf.parent);
		Assert.Contains("not clickable", Run("send HUD HideTriggerButton", "click btn_Trigger"));
		O("bg_Time").GetComponent<CanvasGroup>().alpha = 1;
		Run("send HUD stopTimerOnFailure");
		Assert.Equal(0f, Alpha("bg_Time"));
		Assert.Contains("lbl_Title: Pick a quest", Run("show"));
	}

	[Fact]
	public void SpellCountersNeverGoBelowZero()
	{
		Play();
		EventHandler e = Hud;
		e.setSpellCounter(0, true);
		e.setSpellCounter(1, true);
		Assert.Equal(0, UserPrefs.fireSpellCounter + UserPrefs.thunderSpellCounter);
		e.setSpellCounter(0, false);
		e.setSpellCounter(1, false);
		e.setSpellCounter(1, false);
		e.setSpellCounter(1, true);
		e.setSpellCounter(2, false);
		Assert.Equal(new[] { 1, 1 }, new[] { UserPrefs.fireSpellCounter, UserPrefs.thunderSpellCounter });
		Assert.Equal("1", e.thunderSpellCounter.text);
		// Constants' tutorial table is empty in the first commit: its reader is left as it is.
		Assert.Throws<IndexOutOfRangeException>(() => e.SetNewTutorialDescription(0));
	}

	[Fact]
	public void ChallengeCountdownShowsFourStepsThenHandsOverTheArea()
	{
		Play();
		Variables.areaID = 2;
		Object.Instantiate(Resources.Load("ChallengeStartCounter"));
		Run("wait 0.1");
		Assert.Null(O("Joystick"));
		CanvasGroup[] steps = O("ChallengeStartCounter(Clone)").GetComponentsInChildren<CanvasGroup>();
		for (int i = 0; i < 4; i++, Run("wait 1.5"))
			Assert.Equal(new[] { i == 0, i == 1, i == 2, i == 3 }, steps.Select(s => s.alpha == 1 && s.GetComponent<Animator>().GetBool("animate")));
		Assert.Null(O("ChallengeStartCounter(Clone)"));
		Assert.NotNull(O("Joystick"));
		Assert.Equal(2, Variables.currentChallengeArea);
		Assert.Contains("No challenges for area 2", output.ToString());
	}

	[Fact]
	public void Job22_WolfHitsTheJetSkiAndThrowsItsRider()
	{
		Play();
		Assert.Equal("JetSkiPoint2", Mind("JetSki").GetItem<GameObject>("Target").name);
		Run("wait 3");
		Assert.Equal("JetSkiPoint3", Mind("JetSki").GetItem<GameObject>("Target").name);
		Put("JetSki");
		Run("wait 0.1");
		Transform rider = T("JetSkiRider");
		Assert.Null(rider.parent);
		Assert.True(rider.GetComponent<StartSwimming>().enabled && rider.GetComponent<BoxCollider>().enabled);
		Assert.True(rider.GetComponent<Animator>().GetBool("Swim"));
		Assert.True(Mind("JetSkiRider").GetItem<bool>("UnderAttack"));
		Run("wait 1");
		Vector3 stopped = T("JetSki").position;
		Run("wait 0.5");
		Assert.Equal(stopped, T("JetSki").position);
	}

	[Fact]
	public void BirdsWalkOffWithin10AndFlyAwayWithin5()
	{
		Play();
		Transform bird = T("Bird");
		Animator a = bird.GetComponent<Animator>();
		Put("Bird", 0, 8);
		Run("wait 0.3");
		Assert.True(a.GetBool("IsWalk") && Vector3.Distance(bird.position, Wolf.position) > 8.5f);
		Run("wait 1");
		Assert.True(a.GetBool("IsIdle"));
		Assert.InRange(Vector3.Distance(bird.position, Wolf.position), 10f, 10.1f);
		Put("Bird", 0, 4);
		Run("wait 0.5");
		Assert.True(a.GetBool("IsFly") && bird.position.y > 0 && Vector3.Distance(bird.position, Wolf.position) > 4);
		Run("wait 14");
		Assert.Null(O("Bird"));
	}

	[Fact]
	public void ShoutingManWanderersAndShark()
	{
		Play();
		Put("ShoutingMan", 3, 3);
		Run("wait 0.1");
		Assert.True(O("ShoutingMan").GetComponent<Animator>().GetBool("ShoutNow"));
		Assert.Equal(45f, T("ShoutingMan").eulerAngles.y, 0);
		// The front re-routes, unless the wolf is inside the body too.
		Assert.StartsWith("AnimalPoint", Mind("WanderingDeer").GetItem<GameObject>("Target").name);
		Mind("WanderingDeer").SetItem<GameObject>("Target", null);
		Put("WanderingDeer", 0, 3);
		Run("wait 0.1");
		Assert.NotNull(Mind("WanderingDeer").GetItem<GameObject>("Target"));
		Put("WanderingHiker");
		Run("wait 0.1");
		Mind("WanderingHiker").SetItem<GameObject>("Target", null);
		Put("WanderingHiker", 0, 1.4f);
		Run("wait 0.1");
		Assert.Null(Mind("WanderingHiker").GetItem<GameObject>("Target"));
		Put("Shark");
		Run("wait 0.1");
		Assert.True(O("Shark").GetComponent<Animator>().enabled && O("Shark").GetComponent<SharkController>().isActive);
		Assert.Equal("Animal1", Effects.clip.name);
		Wolf.position = Vector3.zero;
		Run("wait 0.1");
		Assert.False(O("Shark").GetComponent<Animator>().enabled);
		Object.FindObjectOfType<SpawnManager>().saveEnemyTransform(new EnemyBO { enemyPosition = new Vector3(-95, 0, 10), enemyRotation = Quaternion.Euler(0, 90, 0) });
		Run("wait 9.9");
		Assert.Null(O("Shark(Clone)"));
		Run("wait 0.2");
		Assert.Equal(new Vector3(-95, 0, 10), T("Shark(Clone)").position);
		Assert.Equal(90f, T("Shark(Clone)").eulerAngles.y, 1);
	}

	[Fact]
	public void ThunderFollowsLightningEvery3sAndSoundsEvery4sWhileActive()
	{
		Play();
		Transform thunder = T("Thunder"), spot = T("LightningPos");
		Vector3 a = new Vector3(-75, 35, 40), b = new Vector3(-80, 30, 30);
		spot.position = a;
		Run("wait 2.2");
		Assert.Equal(a, thunder.position);
		spot.position = b;
		Run("wait 1.5");
		Assert.Equal(a, thunder.position);
		Run("wait 1.6");
		Assert.Equal(b, thunder.position);
		ThunderRotation t = thunder.GetComponent<ThunderRotation>();
		t.setIsThunderActive(true);
		Run("wait 0.1");
		Assert.Equal("THUNDERSOUND", Effects.clip.name);
		Effects.clip = null;
		Run("wait 3.8");
		Assert.Null(Effects.clip);
		Run("wait 0.2");
		Assert.Equal("THUNDERSOUND", Effects.clip.name);
		t.setIsThunderActive(false);
		Effects.clip = null;
		spot.position = a;
		Run("wait 4.1");
		Assert.Null(Effects.clip);
		Assert.Equal(b, thunder.position);
	}

	[Fact]
	public void HornSoundsWhenTheCarEntersAndWheelsSpinUntilItStops()
	{
		Load();
		AudioSource horn = Camera.main.GetComponent<AudioSource>();
		Assert.False(horn.isPlaying);
		Run("wait 2", "click btn_Next");
		Assert.True(horn.isPlaying);
		Transform wheel = T("Wheel1");
		Quaternion q = wheel.rotation;
		Run("wait 0.1");
		Assert.NotEqual(q, wheel.rotation);
		Put("CarStop");
		Run("wait 0.1");
		q = wheel.rotation;
		Vector3 car = T("Car").position;
		Run("wait 0.2");
		Assert.Equal(q, wheel.rotation);
		Assert.Equal(car, T("Car").position);
	}

	[Fact]
	public void DecorationPropCollectedOnceAndPlacedHomeOnLaterLoads()
	{
		Play();
		Transform bed = T("MermaidBed");
		Put("MermaidBed");
		Run("wait 0.1");
		Assert.NotNull(O("DecorateHomePopup(Clone)"));
		Assert.Equal("Collectible4", Effects.clip.name);
		Assert.Equal(T("MermaidBedHome").position, bed.position);
		Assert.Null(O("MermaidBedSilhoutte"));
		Assert.False(bed.FindChild("Sparkle").gameObject.activeSelf);
		Assert.False(bed.GetComponent<BedController>().enabled);
		Run("wait 3");
		Assert.True(bed.GetComponent<BedController>().enabled);
		Object.Destroy(O("DecorateHomePopup(Clone)"));
		Put("MermaidBedHome", 0, 0);
		Run("wait 0.1");
		Assert.Null(O("DecorateHomePopup(Clone)"));
		UserPrefs.Load();
		Application.LoadLevel("WolfGame_Play");
		Run("wait 0.1");
		Assert.Equal(T("MermaidBedHome").position, T("MermaidBed").position);
		Assert.True(O("MermaidBed").GetComponent<BedController>().enabled);
		Assert.Null(O("MermaidBedSilhoutte"));
		Assert.NotNull(O("MirrorSilhoutte"));
		Assert.NotEqual(T("MirrorHome").position, T("Mirror").position);
	}

	[Fact]
	public void TimedDestroysRagdollVillageAndEventGroups()
	{
		Play();
		Assert.NotNull(O("DustCloud"));
		Run("wait 3");
		Assert.Null(O("DustCloud"));
		DeAttachParent spear = O("DroppedSpear").GetComponent<DeAttachParent>();
		Variables.currentMissionCount = 0;
		spear.ParentNull = true;
		Run("wait 2.6");
		Variables.currentMissionCount = 1;
		Assert.False(spear.ParentNull);
		spear.ParentNull = true;
		Run("wait 0.05");
		Assert.Null(O("DroppedSpear"));
		Rigidbody[] bones = O("Ragdoll").GetComponentsInChildren<Rigidbody>();
		Assert.All(bones, b => Assert.True(b.isKinematic));
		Run("hold Space", "wait 0.05", "release Space");
		Assert.All(bones, b => Assert.False(b.isKinematic));
		Assert.False(O("Ragdoll").GetComponent<Animator>().enabled);
		Assert.NotNull(O("House1"));
		Put("Village");
		Run("wait 0.1");
		Wolf.position = Vector3.zero;
		Run("wait 0.1");
		Assert.Null(O("House1"));
		Put("Village");
		Run("wait 0.1");
		Assert.NotNull(O("House2"));
		Run("send LevelEvents NavMesh2Enabled", "send LevelEvents AIRigEnabled");
		Assert.True(O("NavMesh2") && O("AIRig1") && O("AIRig2") && !O("NavMesh1"));
		Assert.DoesNotContain("couldn't be called", output.ToString());
	}

	[Fact]
	public void Job23_StateScriptsRunOnEntryAndExit()
	{
		Play();
		Animator w = Wolf.GetComponent<Animator>();
		string[] cleared = { "NormalAttack", "Attack", "IsHit", "Grab", "IsLongAttack" };
		foreach (string b in cleared)
			w.SetBool(b, true);
		Run("wait 0.6");
		Assert.Equal("NormalAttack", w.CurrentState);
		w.SetBool("JumpAttack", true);
		Run("wait 0.6");
		Assert.True(w.CurrentState == "JumpAttack" && !w.GetBool("NormalAttack"));
		w.SetBool("Death", true);
		Engine.Frame();
		Assert.True(w.CurrentState == "Death" && !w.GetBool("Death") && !w.GetBool("JumpAttack"));
		Assert.Equal(1, w.GetInteger("MovementFactor"));
		Run("wait 1.1");
		Assert.Equal("Idle", w.CurrentState);
		Assert.DoesNotContain(true, cleared.Select(w.GetBool));
		w.SetBool("Eat", true);
		Run("wait 0.1");
		Assert.True(w.CurrentState == "Eat" && !w.GetBool("Eat"));
		Animator deer = O("Deer").GetComponent<Animator>();
		foreach (string b in new[] { "Run", "Walk", "GetHit", "Swim", "BiteLow", "BiteHigh" })
			deer.SetBool(b, true);
		Run("wait 0.05");
		Assert.Equal("Run", deer.CurrentState);
		Assert.Equal(new[] { true, false, false, false, false, false }, new[] { "Run", "Walk", "GetHit", "Swim", "BiteLow", "BiteHigh" }.Select(deer.GetBool));
		deer.SetBool("Walk", true);
		deer.SetBool("GetHit", true);
		deer.SetBool("Bite", true);
		Run("wait 0.05");
		Assert.Equal("Bite", deer.CurrentState);
		deer.SetBool("Bite", false);
		deer.SetBool("Run", false);
		Run("wait 0.05");
		Assert.Equal("Walk", deer.CurrentState);
		Assert.False(deer.GetBool("GetHit") || deer.GetBool("Run"));
	}

	[Fact]
	public void Job24_NoticesSlideAndEffectsAnswerTheirMessages()
	{
		Load();
		Run("wait 1");
		Assert.Equal(0.5, T("Banner").position.y, 0.02);
		Assert.Equal(-0.17, T("SidePanel").position.x, 0.03);
		Assert.Equal(2f, T("AnimalDescriptionPanel").position.y);
		Run("wait 1.1", "send AnimalDescriptionPanel CloseAnimate", "wait 2.1");
		Near(new Vector3(0, 0.65f, 3), new Vector3(T("Banner").position.y, T("SidePanel").position.x, T("AnimalDescriptionPanel").position.y));
		Run("send Statue OnBecameInvisible");
		Assert.False(O("Statue").GetComponent<MeshRenderer>().enabled || O("StatueRig").GetComponent<Animator>().enabled);
		Run("send Statue OnBecameVisible", "send ReflectionCamera OnPostRender", "send FadeSign FadeOut", "send FadeSign FadeOut");
		Assert.True(O("Statue").GetComponent<MeshRenderer>().enabled && O("StatueRig").GetComponent<Animator>().enabled);
		Assert.Same(MirrorReflection.m_ReflectionTexture, O("ReflectionCamera").GetComponent<Camera>().targetTexture);
		Assert.Equal(0.98f, O("FadeSign").GetComponent<MeshRenderer>().material.color.a, 3);
		Run("send Wolf(Clone) playStealthEffect", "send Wolf(Clone) playSkidEffect");
		Assert.True(O("StealthEffect") && O("SkidEffect"));
		Run("send Wolf(Clone) stopStealthEffect");
		Assert.Null(O("StealthEffect"));
	}

	[Fact]
	public void CatSwaysPulsesWavesSpritesAndDeviceQuality()
	{
		Transform cat = Object.FindObjectOfType<CatRotateScript>().transform;
		foreach (float y in new[] { 210f, 150f, 210f })
		{
			Run("wait 3");
			Assert.Equal(y, cat.eulerAngles.y, 1f);
		}
		StaticVariables.onlyOnce = false;
		StaticVariables.supportShadows = true;
		StaticVariables.SystemMemorySize = 2000;
		Play();
		Assert.Equal(LightShadows.Hard, Object.FindObjectOfType<Light>().shadows);
		Assert.Equal(SystemInfo.systemMemorySize > 1000 ? 1 : 0, QualitySettings.GetQualityLevel());
		Assert.True(StaticVariables.onlyOnce && !StaticVariables.supportShadows);
		FeedPlayerController feed = Object.FindObjectOfType<FeedPlayerController>();
		Assert.Equal(0f, feed.GetComponent<CanvasGroup>().alpha);
		feed.startFade = true;
		Run("wait 1.5");
		float low = 1, high = 0;
		for (int i = 0; i < 120; i++, Engine.Frame())
		{
			low = Mathf.Min(low, feed.GetComponent<CanvasGroup>().alpha);
			high = Mathf.Max(high, feed.GetComponent<CanvasGroup>().alpha);
		}
		Assert.True(low > 0.18f && low < 0.2f && high > 0.8f && high < 0.82f);
		Vector3 v = O("Sea").GetComponent<MeshFilter>().mesh.vertices[0];
		Assert.Equal(Mathf.Sin(Time.time - 2) * 10, v.y, 3);
		string[] sprites = Enumerable.Range(1, 4).Select(i => O("img" + i).GetComponent<Image>().sprite.texture.name).ToArray();
		Assert.Equal(new[] { "img1", "img1", "img1", "img4" }, sprites);
		Texture2D img2 = O("img2").GetComponent<tempScript>().img2, img3 = O("img3").GetComponent<tempScript>().img3;
		Assert.Equal(new[] { 300, 200, 250, 200 }, new[] { img2.width, img2.height, img3.width, img3.height });
		Application.LoadLevel("WolfGame_Play");
		Run("wait 0.05");
		Assert.Equal(LightShadows.None, Object.FindObjectOfType<Light>().shadows);
	}

	[Fact]
	public void Job25_MathsHelpers()
	{
		Near(new Vector3(0, 20, 0), UtilityFunctions.eulerAnglesBetween(Quaternion.Euler(0, 350, 0), Quaternion.Euler(0, 10, 0)));
		Assert.Equal(150f, UtilityFunctions.scale(0, 10, 100, 200, 5));
		Vector3 p = new Vector3(0.2f, 0, 0.2f), a = Vector3.zero, b = Vector3.forward, c = Vector3.right;
		Assert.True(Tools.IsPointInsideTriangle(ref p, ref a, ref b, ref c));
		Assert.Equal(new Vector3(2, 0, 0), new Edge(new Point(Vector3.zero), new Point(new Vector3(2, 0, 0))).line);
	}

	[Fact]
	public void AnglesWrapToTheShorterTurnTrianglesAndPartWayTurns()
	{
		Vector3 d = UtilityFunctions.eulerAnglesBetween(Quaternion.Euler(10, 10, 300), Quaternion.Euler(350, 350, 20));
		Near(new Vector3(-20, -20, 80), d);
		Assert.Equal(70f, UtilityFunctions.eulerAnglesBetween(Quaternion.Euler(0, 30, 0), Quaternion.Euler(0, 100, 0)).y, 3);
		Vector3 a = Vector3.zero, b = Vector3.forward, c = Vector3.right, edge = new Vector3(0.5f, 0, 0), line = new Vector3(2, 0, 0);
		foreach (Vector3 o in new[] { new Vector3(1, 0, 1), new Vector3(0.5f, 0, -0.5f), new Vector3(-0.5f, 0, 0.5f) })
		{
			Vector3 p = o;
			Assert.False(Tools.IsPointInsideTriangle(ref p, ref a, ref b, ref c));
		}
		Assert.True(Tools.IsPointInsideTriangle(ref edge, ref a, ref b, ref c));
		Assert.False(Tools.IsPointInsideTriangle(ref edge, ref a, ref c, ref line));
		Transform obj = new GameObject("obj").transform, side = new GameObject("side").transform, up = new GameObject("up").transform;
		side.position = new Vector3(10, 0, 0);
		up.position = new Vector3(0, 10, 10);
		UtilityFunctions.lookAtTarget(obj, side, 6);
		Assert.Equal(9f, obj.eulerAngles.y, 1);
		obj.rotation = Quaternion.identity;
		UtilityFunctions.lookAtTargetHorizontal(obj, up, 6);
		Near(Vector3.forward, obj.forward);
		UtilityFunctions.lookAtTarget(obj, up, 6);
		Assert.Equal(355.5f, obj.eulerAngles.x, 1);
	}
}
