// The gameplay scene's world beyond the levels, west of the wolf's start (x -40 to -130) so
// that play is not disturbed: birds, a shouting man, a wandering animal and human, a lake with the jet ski
// and its rider, a shark and a whale, thunder, the road's horn, decoration props and their home spots, a
// ragdoll, a static batch, timed destroys, the level's event groups (GameObjectInvoke), a village shown on
// entering, a floating score, and effects and UI animation (the UI canvases, without colliders, at the
// origin). Also the SpawnManager's shark and the challenge countdown prefabs, the camera's audio source (the
// horn's) and the jet ski's points in Refrences.
using RAIN.Core;
using UnityEngine;
using UnityEngine.UI;
using B = Build;

static class World
{
	public static void Build()
	{
		Object.FindObjectOfType<SpawnManager>().shark = (GameObject)Resources.Load("Shark");
		GameObject.FindWithTag("MainCamera").AddComponent<AudioSource>();

		Bird(new Vector3(-60, 0, -40));
		GameObject man = B.Obj("ShoutingMan", null, new Vector3(-60, 0, -10));
		B.Box(man, new Vector3(1, 2, 1));
		man.AddComponent<Animator>();
		man.AddComponent<PerformanceOptimization>();
		B.Box(B.Obj("Shout", man.transform, man.transform.position), new Vector3(10, 3, 10), true).gameObject.AddComponent<ShoutingMan>();
		Wanderer("WanderingDeer", new Vector3(-60, 0, 20)).AddComponent<ChangePathFrontColliderTrigger>();
		Wanderer("WanderingHiker", new Vector3(-70, 0, 20)).AddComponent<IdleToRunAnimalFrontCollider>();

		// The lake: its water (for the thrown rider), the jet ski looping its four points, the shark, the whale.
		GameObject lake = B.Obj("Lake", null, new Vector3(-100, -0.5f, 5), "Water");
		B.Box(lake, new Vector3(40, 1, 60));
		lake.AddComponent<MirrorReflection>();
		if (MirrorReflection.m_ReflectionTexture == null)
			MirrorReflection.m_ReflectionTexture = new RenderTexture(256, 256, 16);
		Refrences refs = Object.FindObjectOfType<Refrences>();
		refs.JetSkiMovePoints = new GameObject[4];
		for (int i = 0; i < 4; i++)
			refs.JetSkiMovePoints[i] = B.Obj("JetSkiPoint" + (i + 1), lake.transform, new Vector3(i == 1 || i == 2 ? -90 : -110, 0, i < 2 ? -15 : 0));
		JetSki(new Vector3(-110, 0, -15));
		Shark();
		B.Add<HumpbackWhaleRideController>("Whale", null, new Vector3(-112, 0, 25), "Whale");
		Camera reflection = B.Add<Camera>("ReflectionCamera", null, new Vector3(-100, 2, -30));
		reflection.enabled = false;
		reflection.gameObject.AddComponent<ReflectionCameraControl>();
		GameObject sea = B.Obj("Sea", null, new Vector3(-100, 0, 5));
		sea.AddComponent<MeshFilter>().sharedMesh = new Mesh { vertices = new[] { new Vector3(-1, 0, -1), new Vector3(1, 0, -1), new Vector3(-1, 0, 1), new Vector3(1, 0, 1) } };
		sea.AddComponent<WavesGenerator>();

		B.Obj("LightningPos", null, new Vector3(-70, 30, 40), "LightningPos");
		B.Add<ThunderRotation>("Thunder", null, new Vector3(-60, 30, 50));
		B.Box(B.Obj("HornAlert", null, new Vector3(-130, 1, 60)), new Vector3(4, 4, 12), true).gameObject.AddComponent<HornAlert>();
		Prop("Mirror", new Vector3(-60, 0, -60), new Vector3(-60, 0, -90));
		Prop("MermaidBed", new Vector3(-70, 0, -60), new Vector3(-70, 0, -90)).AddComponent<BedController>().enabled = false;

		GameObject ragdoll = B.Obj("Ragdoll", null, new Vector3(-80, 0, -40));
		ragdoll.AddComponent<Animator>();
		ragdoll.AddComponent<Rigidbody>();
		foreach (string bone in new[] { "Spine", "Head", "Leg" })
			B.Obj(bone, ragdoll.transform, ragdoll.transform.position).AddComponent<Rigidbody>();
		ragdoll.AddComponent<RagdollScript>();
		GameObject rocks = B.Obj("StaticProps", null, new Vector3(-90, 0, -60));
		B.Obj("Rock1", rocks.transform, rocks.transform.position);
		rocks.AddComponent<StaticBatch>();
		B.Add<Destroy>("DustCloud", null, new Vector3(-50, 0, -40));
		B.Add<DeAttachParent>("DroppedSpear", null, new Vector3(-50, 0, -30));
		GameObjectInvoke events = B.Add<GameObjectInvoke>("LevelEvents", null, new Vector3(-50, 0, -50));
		events.DynamicObjects1 = Group(events, "DynamicObjects1");
		events.DynamicObjects2 = Group(events, "DynamicObjects2");
		events.BreakableObjects = Group(events, "BreakableObjects", "VasoB", "Bottle", "Rat");
		events.NavMesh1 = Group(events, "NavMesh1");
		events.NavMesh2 = Group(events, "NavMesh2");
		events.AIRig = new[] { Group(events, "AIRig1"), Group(events, "AIRig2") };
		GameObject village = B.Obj("Village", null, new Vector3(-40, 0, -70));
		B.Box(village, new Vector3(10, 4, 10), true);
		B.Obj("House1", village.transform, village.transform.position);
		B.Obj("House2", village.transform, village.transform.position);
		village.AddComponent<EnableOnEnter>();
		GameObject score = B.Obj("ScoreText", null, new Vector3(-50, 2, -20));
		score.AddComponent<TextMesh>().text = "+100";
		score.AddComponent<ScoreTextScript>().fadeTime = 3;

		// Effects and UI animation: notices sliding in, a fading sign, a statue hidden off screen, a gallery.
		Transform ui = B.Obj("Notices").transform;
		ui.gameObject.AddComponent<Canvas>();
		Notice("Banner", ui, Vector3.zero).AddComponent<AnimationDown>();
		Notice("AnimalDescriptionPanel", ui, new Vector3(0, 2, 0)).AddComponent<AnimationDown>();
		Notice("SidePanel", ui, new Vector3(-1, 0, 0)).AddComponent<AnimationRight>();
		B.Add<MeshRenderer>("FadeSign", null, new Vector3(-50, 2, -10)).gameObject.AddComponent<fadeOutText>();
		GameObject statue = B.Obj("StatueRig", null, new Vector3(-50, 0, -60));
		statue.AddComponent<Animator>();
		B.Add<MeshRenderer>("Statue", statue.transform, statue.transform.position).gameObject.AddComponent<RendrerPerformanceOptimization>();
		Transform gallery = B.Obj("Gallery").transform;
		gallery.gameObject.AddComponent<Canvas>();
		Texture2D[] t = { Tex("img1", 512), Tex("img2", 64), Tex("img3", 64), Tex("img4", 128) };
		for (int i = 1; i <= 4; i++)
		{
			Image img = B.Image("img" + i, gallery);
			img.sprite = Sprite.Create(new Texture2D(300, 200), new Rect(0, 0, 300, 200), Vector2.zero);
			tempScript s = img.gameObject.AddComponent<tempScript>();
			s.img1 = t[0]; s.img2 = t[1]; s.img3 = t[2]; s.img4 = t[3];
		}
	}

	static GameObject Notice(string name, Transform parent, Vector3 at)
	{
		GameObject n = B.Panel(name, parent).gameObject;
		n.transform.position = at;
		return n;
	}

	static Texture2D Tex(string name, int size)
	{
		return new Texture2D(size, size) { name = name };
	}

	// An inactive group of GameObjectInvoke, with its items.
	static GameObject Group(GameObjectInvoke owner, string name, params string[] items)
	{
		GameObject g = B.Obj(name, owner.transform, owner.transform.position);
		foreach (string item in items)
			B.Obj(item, g.transform, g.transform.position);
		g.SetActive(false);
		return g;
	}

	// A bird: its body box (BirdsController makes it a trigger when dead) and the trigger that sees the wolf within 10.
	static void Bird(Vector3 at)
	{
		GameObject b = B.Obj("Bird", null, at);
		B.Box(b, new Vector3(0.5f, 0.5f, 0.5f));
		B.Box(b, new Vector3(20, 6, 20), true);
		b.AddComponent<Rigidbody>().isKinematic = true;
		b.AddComponent<Animator>();
		b.AddComponent<BirdsController>();
	}

	// A creature that picks random running points (its tree walks there; here it stands): its body trigger,
	// and the front trigger (returned) that re-routes it.
	static GameObject Wanderer(string name, Vector3 at)
	{
		GameObject w = B.Obj(name, null, at);
		B.Box(w, new Vector3(1, 2, 2), true);
		B.Obj("AI", w.transform, at).AddComponent<AIRig>();
		w.AddComponent<IdleToRunAnimal>();
		GameObject front = B.Obj("Front", w.transform, at + new Vector3(0, 0, 2.5f));
		B.Box(front, new Vector3(2, 2, 1.5f), true);
		return front;
	}

	// The jet ski, its AI driving it to the "Target" point, and its rider (collider off, AI asleep until thrown).
	static void JetSki(Vector3 at)
	{
		GameObject ski = B.Obj("JetSki", null, at);
		B.Box(ski, new Vector3(1.5f, 1, 3));
		ski.AddComponent<Rigidbody>().isKinematic = true;
		ski.AddComponent<Animator>();
		B.Obj("AI", ski.transform, at).AddComponent<AIRig>().Hook = Drive;
		GameObject rider = B.Obj("JetSkiRider", ski.transform, at + new Vector3(0, 0.3f, 0));
		B.Box(rider, new Vector3(0.5f, 1, 0.5f)).enabled = false;
		rider.AddComponent<Rigidbody>();
		rider.AddComponent<StartSwimming>().enabled = false;
		GameObject brain = B.Obj("AI", rider.transform, rider.transform.position);
		JetSkyCharacter c = rider.AddComponent<JetSkyCharacter>();
		c.Anim = rider.AddComponent<Animator>();
		c.Rig = brain.AddComponent<AIRig>();
		brain.SetActive(false);
		Jet_Ski_Move move = ski.AddComponent<Jet_Ski_Move>();
		move.CharacterChild = rider;
		move.CharacterAI = brain;
	}

	// The jet ski's tree: heads for its "Target" at 6 a second.
	static void Drive(AIRig rig)
	{
		GameObject target = rig.AI.WorkingMemory.GetItem<GameObject>("Target");
		Transform body = rig.transform.parent;
		if (!target || Vector3.Distance(body.position, target.transform.position) < 0.01f)
			return;
		body.LookAt(target.transform.position);
		body.position = Vector3.MoveTowards(body.position, target.transform.position, 6 * Time.deltaTime);
	}

	// The shark (scene and SpawnManager prefab): asleep, its trigger reaching 6 for the wolf's detection sphere.
	public static GameObject Shark()
	{
		GameObject s = B.Obj("Shark", null, new Vector3(-95, 0, 25));
		B.Box(s, new Vector3(12, 4, 12), true);
		s.AddComponent<Animator>().enabled = false;
		s.AddComponent<SharkController>();
		return s;
	}

	// A decoration prop (returned) with its sparkle, its home spot and the silhouette there.
	static GameObject Prop(string name, Vector3 at, Vector3 home)
	{
		GameObject p = B.Obj(name, null, at);
		B.Box(p, new Vector3(2, 2, 2), true);
		B.Obj("Sparkle", p.transform, at);
		B.Obj(name + "Silhoutte", null, home);
		p.AddComponent<DecorationController>().positionInHome = B.Obj(name + "Home", null, home).transform;
		return p;
	}

	// The challenge countdown: four children shown in turn, the first at once.
	public static GameObject Counter()
	{
		GameObject c = B.Obj("ChallengeStartCounter", null, null, "ChallengeStartCounter");
		c.AddComponent<RectTransform>();
		foreach (string n in new[] { "3", "2", "1", "Go" })
		{
			CanvasGroup g = B.Panel("Count" + n, c.transform);
			g.alpha = n == "3" ? 1 : 0;
			g.gameObject.AddComponent<Animator>();
		}
		c.AddComponent<ChallengeStartCounterScript>();
		return c;
	}
}
