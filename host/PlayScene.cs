// The gameplay scene "WolfGame_Play" and its Resources prefabs (Player/Wolf and its partners, the 18
// LevelPopulation/LevelN, Bullet, Kid, Referrer, and the popups of Popups.cs), built in code with only
// what the scripts look up, by the names and tags they use, inspector fields and buttons wired.
using RAIN.Core;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using B = Build;

public static class PlayScene
{
	// Each level's prey, as its briefing asks (Constants.totalFoodPerLevel of them): D deer, R rabbit and
	// M man (taken to the den on levels 2 and 3), B bear, H hunter, W wolf, A animal tagged "Animal".
	static readonly string[] Prey = { "D", "R", "M", "MM", "B", "HH", "AAA", "MMM", "HHH", "WWWWW", "HHHH", "AAAAAA",
		"MMMMMHH", "WWWWWWW", "HHHHHHHH", "AAAAAAAAAA", "BBBHHH", "AAAAAAAHHHHH" };
	// Each level's other creatures: K a kid partner, S army truck and soldier, X a melee wolf; levels
	// after the first with no "Animal" prey also get a Stag tagged "Animal" that does not count there.
	static readonly string[] Others = { "", "", "", "K", "K", "", "", "", "S", "KX", "S", "", "", "X", "S", "", "", "" };
	static readonly string[] AnimalNames = { "Deer", "Stag", "Buffalo", "SHEEP", "GOAT", "PIG", "COW" };

	public static void RegisterPrefabs()
	{
		Resources.Register("Player/Wolf", Wolf);
		for (int i = 1; i <= 3; i++)
		{
			string name = "Wolf_Partner " + i;
			Resources.Register("Player/" + name, () => Partner(name, null, Vector3.zero));
		}
		for (int n = 1; n <= Constants.levelsPerEpisode; n++)
		{
			int level = n;
			Resources.Register("LevelPopulation/Level" + n, () => Level(level));
		}
		Resources.Register("Bullet", Bullet);
		Resources.Register("Kid", Kid);
		Resources.Register("Referrer", Referrer);
		Resources.Register("Shark", World.Shark);
		Resources.Register("ChallengeStartCounter", World.Counter);
		Popups.Register();
	}

	public static void Build()
	{
		// The camera comes first: its SmoothFollow.Awake spawns the wolf, whose PlayerController.Awake
		// loads the level, before the Awake of later objects looks for them.
		GameObject cam = B.Obj("Main Camera", null, new Vector3(0, 3, -7), "MainCamera");
		cam.AddComponent<Camera>();
		cam.AddComponent<SmoothFollow>();
		CameraDistanceController distance = cam.AddComponent<CameraDistanceController>();
		distance.upperVal = 10;
		distance.lowerVal = 6.97f;
		cam.AddComponent<GameOverManager>();
		cam.AddComponent<Radar>();
		B.Obj("DefaultPosition", null, Vector3.zero, "DefaultPosition");
		B.Obj("DyingNPCPosition", null, new Vector3(0, 0, 2));
		Light sun = B.Add<Light>("Directional light", null, new Vector3(0, 10, 0));
		sun.gameObject.AddComponent<ShadowsPerDevice>().Lights = new[] { sun };
		GameObject den = B.Obj("Den", null, new Vector3(0, 0, -20), "Den");
		B.Box(den, new Vector3(6, 3, 6), true);
		den.AddComponent<DenLevelComplete>();

		// The briefing's camera stops: one per CHALLENGE_DESCRIPTION line, at that level's prey.
		Transform objectives = B.Obj("MissionObjectives").transform;
		for (int n = 1; n <= Constants.levelsPerEpisode; n++)
		{
			Transform level = B.Obj("Level " + n, objectives).transform;
			for (int i = 0; i < Constants.CHALLENGE_DESCRIPTION[n - 1].Length; i++)
				B.Obj("Objective" + (i + 1), level, PreyPosition(n, i) + Vector3.up);
		}
		Refrences refs = B.Add<Refrences>("Refrences");
		GameObject[] points = new GameObject[4];
		for (int i = 0; i < 4; i++)
			points[i] = B.Obj("AnimalPoint" + (i + 1), refs.transform, new Vector3(i < 2 ? -20 : 20, 0, i % 2 * 30));
		refs.AnimalRunningPoints = refs.RunningPoints = points;
		refs.JetSkiMovePoints = new GameObject[0];
		Car();

		B.Add<EasyMobileJoystick>("Joystick", null, null, "Joystick");
		Transform tutorial = B.Obj("TutorialCanvas").transform;
		tutorial.gameObject.AddComponent<Canvas>();
		string[] hints = { "AttackNow", "Attack now!", "JumpNow", "Jump now!", "Radar", "The radar shows where your prey is" };
		for (int i = 0; i < hints.Length; i += 2)
		{
			B.Image(hints[i] + "Image", tutorial).enabled = false;
			B.Text(hints[i] + "Text", tutorial, hints[i + 1]).enabled = false;
		}
		B.Text("JoystickPopup", tutorial, "Move with the joystick");

		GameObject hud = B.Obj("HUD", null, null, "Hud");
		hud.AddComponent<RectTransform>();
		hud.AddComponent<Canvas>();
		EventHandler e = hud.AddComponent<EventHandler>();
		Transform h = hud.transform;
		GameObject manager = B.Obj("Manager", null, null, "Manager");
		PauseResume pause = manager.AddComponent<PauseResume>();
		pause.btn_pause = HudButton("btn_pause", h, e.OnPauseClick);
		pause.btn_Camera = HudButton("btn_Camera", h, e.OnCameraBtnClick);
		pause.btn_jump = HudButton("btn_jump", h, e.Jump);
		pause.btn_attack = HudButton("btn_attack", h, e.SimpleAttack);
		B.Button("btn_run", h, e.OnRunBtnClick);
		HudButton("GrabButton", h, e.GrabObject).GetComponent<CanvasGroup>().alpha = 0;
		B.Button("btn_Partner1", h, e.InitPartner1);
		B.Button("btn_Partner2", h, e.InitPartner2);
		B.Button("btn_Partner3", h, e.InitPartner3);
		Image badge = B.Image("bg_PreyCount", h);
		e.preyCountLabel = B.Text("lbl_PreyCount", badge.transform);
		e.LevelTypeHuman = Art("LevelTypeHuman");
		e.LevelTypeAnimal = Art("LevelTypeAnimal");
		e.playerHealthPanel = B.Panel("PlayerHealthBar", h);
		e.playerHealthBar = B.Image("bar_HealthFill1", e.playerHealthPanel.transform);
		e.enemyHealthPanel = Hidden("EnemyHealthBar", h);
		e.enemyHealthBar = B.Image("bar_HealthFill2", e.enemyHealthPanel.transform);
		e.runBar = B.Image("bar_Run", h);
		e.fireSpellCounter = B.Text("lbl_FireSpell", h);
		e.thunderSpellCounter = B.Text("lbl_ThunderSpell", h);
		e.bloodyScreen = Hidden("BloodyScreen", h);
		e.LoadingImage = B.Image("LoadingImage", h).gameObject;
		e.tutorialChallengePanel = Hidden("TutorialPanel", h);
		e.tutorialDescription = B.Text("lbl_TutorialDescription", e.tutorialChallengePanel.transform);
		e.triggerButtonPanel = Hidden("TriggerButton", h);
		e.triggerButtonPanel.interactable = e.triggerButtonPanel.blocksRaycasts = false;
		e.triggerButton = B.Button("btn_Trigger", e.triggerButtonPanel.transform, e.OnTriggerPress).GetComponent<Image>();
		// The challenge timer (bg_Time) and the score event (bg_Event), found by their tags.
		B.Text("lbl_TimeHUD", Hidden("bg_Time", h).transform).tag = "lbl_TimeHUD";
		B.Text("lbl_EventDescription", Hidden("bg_Event", h).transform).tag = "lbl_EventDescription";
		B.Text("lbl_PointsHUD", h).tag = "lbl_PointsHUD";

		// The popups' sub-menu background and the challenge areas, shown by their managers.
		SubMenuManager sub = B.Add<SubMenuManager>("SubMenuManager");
		sub.background = B.Obj("SubMenuBackground", h);
		sub.background.SetActive(false);
		B.Obj("Area1", B.Obj("ChallengeAreas", null, null, "ChallengeAreas").transform).SetActive(false);

		manager.AddComponent<CameraPositionController>();
		manager.AddComponent<ScoreEventManager>();
		manager.AddComponent<MissionObjective>();
		manager.AddComponent<SpawnManager>();
		manager.AddComponent<AdsShowMethod>();
		manager.AddComponent<DeviceSpecificationCheck>();
		manager.AddComponent<TempGamePlayButtonScipt>();
		World.Build();
	}

	// A HUD button with the CanvasGroup that PauseResume and the grab button switch.
	static GameObject HudButton(string name, Transform parent, UnityAction call)
	{
		GameObject go = B.Button(name, parent, call).gameObject;
		go.AddComponent<CanvasGroup>();
		return go;
	}

	// A panel at alpha 0, tagged as its name.
	static CanvasGroup Hidden(string name, Transform parent)
	{
		CanvasGroup g = B.Panel(name, parent);
		g.alpha = 0;
		g.gameObject.tag = name;
		return g;
	}

	// A sprite asset: a blank texture under its name.
	static Sprite Art(string name)
	{
		Sprite s = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
		s.name = name;
		return s;
	}

	static GameObject Child(string name, Transform parent, Vector3 local, string tag = null)
	{
		return B.Obj(name, parent, parent.position + local, tag);
	}

	// The road beyond the levels (z 60): a car that drives the waypoints from x -150 at 10 a second, its
	// wheels, and its front trigger that stops it when it hits the wolf.
	static void Car()
	{
		Transform path = B.Obj("CarPath").transform;
		for (int i = 0; i < 5; i++)
			B.Box(B.Obj("Waypoint" + (i + 1), path, new Vector3(-100 + 50 * i, 0, 60), "Waypoint"), new Vector3(2, 3, 8), true);
		GameObject car = B.Obj("Car", null, new Vector3(-150, 0, 60), "Car");
		B.Box(car, new Vector3(4, 1.5f, 2));
		car.AddComponent<Rigidbody>();
		car.AddComponent<CarMove>().PointsParent = path.gameObject;
		for (int i = 0; i < 4; i++)
			Child("Wheel" + (i + 1), car.transform, new Vector3(i < 2 ? -1.3f : 1.3f, -0.5f, i % 2 == 0 ? -1 : 1)).AddComponent<WheelRotate>();
		GameObject stop = Child("CarStop", car.transform, new Vector3(2.5f, 0, 0));
		B.Box(stop, new Vector3(1.5f, 2, 2.5f), true);
		stop.AddComponent<CarStopScript>();
	}

	// The wolf: tagged Player, with the children the scripts find (EmptyBody, the camera's target;
	// PatnerLookPosition; Jaw; the CougarDetect trigger in front; the DetectionSphere that wakes the shark;
	// the direction arrow), a body box (off: EnableOnEnter passes it on) and its effects.
	static GameObject Wolf()
	{
		GameObject w = B.Obj("Wolf", null, null, "Player");
		Transform t = w.transform;
		w.AddComponent<CharacterController>();
		w.AddComponent<Rigidbody>().isKinematic = true;
		B.Box(w, new Vector3(1, 2, 1)).enabled = false;
		Hooks.PlayerStates(w.AddComponent<Animator>());
		B.Obj("EmptyBody", t, new Vector3(0, 1.5f, 0));
		B.Obj("PatnerLookPosition", t, new Vector3(0, 0, -3));
		Transform jaw = B.Obj("Jaw", t, new Vector3(0, 0.8f, 1), "Jaw").transform;
		GameObject detect = B.Obj("CougarDetect", t, new Vector3(0, 0.5f, 1.5f), "CougarDetect");
		B.Box(detect, new Vector3(3, 2, 3), true);
		detect.AddComponent<NPCDetectorCougarEdition>().Jaw = jaw;
		detect.AddComponent<TutorialDetector>();
		B.Box(B.Obj("DetectionSphere", t, null, "PlayerDetectionSphere"), new Vector3(6, 2, 6), true);
		GameObject arrow = B.Obj("DirectionArrow", t, new Vector3(0, 3, 0));
		arrow.AddComponent<enemyDirection>();
		B.Obj("Arrow", arrow.transform, new Vector3(0, 3, 0.5f));
		PlayerRunningEffectController effects = w.AddComponent<PlayerRunningEffectController>();
		effects.runningEffect = B.Add<ParticleSystem>("RunEffect", t);
		(effects.SkidEffect = B.Obj("SkidEffect", t)).SetActive(false);
		(effects.StealthEffect = B.Obj("StealthEffect", t)).SetActive(false);
		w.AddComponent<PlayerIsOnLandOrWater>();
		w.AddComponent<PlayerController>();
		return w;
	}

	// A creature's body: collider, rigidbody, animator and (with health) EnemyHealth.
	static GameObject Creature(string name, Transform parent, Vector3 at, string tag, int health)
	{
		GameObject c = B.Obj(name, parent, at, tag);
		B.Box(c, new Vector3(1, 1.5f, 1.5f));
		c.AddComponent<Rigidbody>();
		Hooks.CreatureStates(c.AddComponent<Animator>());
		if (health > 0)
			c.AddComponent<EnemyHealth>().enemyHealth = health;
		return c;
	}

	static AIRig Rig(GameObject body, System.Action<AIRig> hook)
	{
		AIRig rig = Child("AI", body.transform, Vector3.zero).AddComponent<AIRig>();
		rig.Hook = hook;
		return rig;
	}

	// A partner (DetectEnemy with its AI), for Player/Wolf_Partner N and the kids in the levels.
	static GameObject Partner(string name, Transform parent, Vector3 at)
	{
		GameObject p = Creature(name, parent, at, "Partner", 0);
		DetectEnemy d = p.AddComponent<DetectEnemy>();
		d.MoveSpeed = 7;
		d.AttackAmmount = 2;
		d.AttackDelay = 1;
		Rig(p, Hooks.Partner);
		return p;
	}

	static GameObject Kid()
	{
		GameObject k = Creature("Kid", null, Vector3.zero, "Kid", 0);
		Rig(k, Hooks.Partner);
		return k;
	}

	static GameObject Bullet()
	{
		GameObject b = B.Obj("Bullet");
		B.Box(b, new Vector3(0.5f, 0.5f, 0.5f), true);
		b.AddComponent<Rigidbody>().isKinematic = true;
		b.AddComponent<BulletControl>();
		return b;
	}

	static GameObject Referrer()
	{
		string[] ids = { "ride-on-whale-up", "ride-on-whale-p", "sitting-on-sofa-up", "sitting-on-sofa-p", "sleep-up", "sleep-p",
			"1", "2", "3", "1Seleted", "2Seleted", "3Seleted" };
		ReferenceScript r = B.Add<ReferenceScript>("Referrer", null, null, "Referrer");
		r.sprites = new Sprite[ids.Length];
		for (int i = 0; i < ids.Length; i++)
			r.sprites[i] = Art(ids[i]);
		return r.gameObject;
	}

	// Prey i of level n: five to a row, 6 apart, rows from 15 ahead of the start, 8 apart; bears and
	// hunters 20 further.
	static Vector3 PreyPosition(int n, int i)
	{
		string prey = Prey[n - 1];
		int row = i / 5, inRow = Mathf.Min(prey.Length - row * 5, 5);
		return new Vector3((i % 5 - (inRow - 1) / 2f) * 6, 0, 15 + row * 8 + (prey[i] == 'B' || prey[i] == 'H' ? 20 : 0));
	}

	// LevelPopulation/LevelN (n from 1).
	static GameObject Level(int n)
	{
		Transform root = B.Obj("Level" + n).transform;
		string prey = Prey[n - 1], others = Others[n - 1];
		bool toDen = n == 2 || n == 3;
		for (int i = 0; i < prey.Length; i++)
		{
			string suffix = prey.Length > 1 ? (i + 1).ToString() : "";
			Vector3 at = PreyPosition(n, i);
			GameObject c;
			switch (prey[i])
			{
				case 'A':
					c = Creature(AnimalNames[i % AnimalNames.Length] + suffix, root, at, "Animal", 4);
					Rig(c, null);
					c.AddComponent<IdleToRunAnimal>();
					break;
				case 'B':
					c = Creature("Bear" + suffix, root, at, "Enemy", 8);
					EnemyAttack attack = c.AddComponent<EnemyAttack>();
					attack.EnemyAi = Rig(c, Hooks.Attacker);
					attack.DelayInAttack = 1.5f;
					break;
				case 'H':
					c = Hunter("Hunter" + suffix, root, at);
					break;
				case 'M':
					c = Creature("Male" + suffix, root, at, "Enemy", 4);
					c.AddComponent<PerformanceOptimization>();
					B.Box(Child("Shout", c.transform, Vector3.zero), new Vector3(10, 3, 10), true).gameObject.AddComponent<ShoutingMan>();
					break;
				default:
					c = Creature(prey[i] == 'D' ? "Deer" : prey[i] == 'R' ? "Hare" : "GreyWolf" + suffix, root, at, "Enemy", prey[i] == 'R' ? 2 : prey[i] == 'W' ? 6 : 4);
					break;
			}
			EnemyHealth health = c.GetComponent<EnemyHealth>();
			health.willCountHisDeathToCompleteLevel = !toDen;
			health.GrabAble = toDen;
		}
		if (n > 1 && prey.IndexOf('A') < 0)
		{
			GameObject stag = Creature("Stag", root, new Vector3(-15, 0, 5), "Animal", 4);
			stag.GetComponent<EnemyHealth>().willCountHisDeathToCompleteLevel = true;
			Rig(stag, null);
			stag.AddComponent<IdleToRunAnimal>();
		}
		if (others.Contains("K"))
			Partner("Kid_Partner", root, new Vector3(3, 0, -4));
		if (others.Contains("X"))
		{
			// The melee attacker: runs at the wolf inside its trigger, hits once per visit.
			GameObject melee = B.Obj("WolfAttacker", root, new Vector3(-6, 0, 24));
			B.Box(melee, new Vector3(16, 3, 16), true);
			melee.AddComponent<Animator>();
			melee.AddComponent<NPCAttackController>();
		}
		if (others.Contains("S"))
		{
			// The army: a soldier whose trigger asks the truck's gun to fire and walks in from beyond 10.
			GameObject truck = B.Obj("ArmyTruck", root, new Vector3(16, 0, 34));
			B.Box(truck, new Vector3(3, 3, 6));
			GameObject gun = Child("Gun", truck.transform, new Vector3(0, 2, -3));
			ArmyTruckShootingController shooting = gun.AddComponent<ArmyTruckShootingController>();
			shooting.gunFirePosition = shooting.effectPosition = Child("Muzzle", gun.transform, new Vector3(0, 0, -0.5f));
			GameObject soldier = B.Obj("Soldier", root, new Vector3(12, 0, 30));
			B.Box(soldier, new Vector3(30, 4, 30), true);
			soldier.AddComponent<ArmyTriggerShoot>().gun = gun;
		}
		return root.gameObject;
	}

	// A hunter: its AI names the wolf "Enemy"; the ShooterControll child's trigger (18 each way) shoots.
	static GameObject Hunter(string name, Transform parent, Vector3 at)
	{
		GameObject c = Creature(name, parent, at, "Enemy", 4);
		Rig(c, Hooks.Attacker);
		GameObject gun = Child("Gun", c.transform, new Vector3(0.3f, 1, 0.5f));
		B.Box(gun, new Vector3(0.2f, 0.2f, 1)).enabled = false;
		gun.AddComponent<Rigidbody>().isKinematic = true;
		GameObject control = Child("ShooterControll", c.transform, new Vector3(0, 1, 0));
		B.Box(control, new Vector3(36, 4, 36), true);
		ShooterController shooter = control.AddComponent<ShooterController>();
		shooter.Gun = gun;
		shooter.gunFirePosition = shooter.effectPosition = Child("Muzzle", gun.transform, new Vector3(0, 0, 0.5f));
		return c;
	}
}
