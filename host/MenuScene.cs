// The "MenuScene" scene and the menu's Resources prefabs, built in code: only the objects the menu
// scripts look up (names and tags as src uses them), their inspector fields and the buttons' onClick.
using System;
using UnityEngine;
using UnityEngine.UI;
using Prime31;
using B = global::Build;

public static class MenuScene
{
	public const int Skins = 3;

	public static void Build()
	{
		// Camera and the poses the menu scripts tween it to.
		GameObject cam = Pose("Main Camera", new Vector3(0, 3, 20), "MainCamera");
		cam.AddComponent<Camera>();
		Pose("Position01", new Vector3(0, 3, 20));
		GameObject selCam = Pose("PlayerSelectionCamPos", new Vector3(0, 3, 10));
		Pose("p2", new Vector3(-1.5f, 2.5f, 8));
		Pose("p3", new Vector3(1.5f, 2.5f, 8));

		PlayerMenuSelection lights = B.Add<PlayerMenuSelection>("LightSystem");
		Transform l = lights.transform;
		lights.MainLight = B.Add<Light>("MainLight", l);
		lights.P1 = B.Add<Light>("P1", l);
		lights.P2 = B.Add<Light>("P2", l);
		lights.P3 = B.Add<Light>("P3", l);
		lights.MainPos = B.Obj("MainPos", l).transform;
		lights.Pos1 = B.Obj("Pos1", l).transform;
		lights.Pos2 = B.Obj("Pos2", l).transform;
		lights.Pos3 = B.Obj("Pos3", l).transform;

		// The 3D line-up: three wolves (unit models 1..3) in their slots on a rise (so the front wolf
		// does not hide the middle one from the camera), the front spot before the selection camera,
		// and the points off screen where a wolf sent back reappears.
		WolfSelectionScript line = B.Add<WolfSelectionScript>("WolfSelection");
		line.camPos = selCam; // a wolf sent back walks to 5 units short of this z
		line.camViewPos = B.Obj("CamViewPos", line.transform, new Vector3(0, 0, 4));
		line.WolfPositions = new GameObject[3];
		line.RespawnPositions = new GameObject[3];
		Transform players = B.Obj("MenuPlayers").transform;
		SkinnedMeshRenderer[] bodies = new SkinnedMeshRenderer[3];
		Material[] fur = Materials("Fur", Skins), body = Materials("Body", Skins);
		for (int i = 0; i < 3; i++)
		{
			Vector3 slot = new Vector3(3 * i - 3, 1, -2);
			line.WolfPositions[i] = B.Obj("WolfPos" + (i + 1), line.transform, slot);
			line.RespawnPositions[i] = B.Obj("RespawnPos" + (i + 1), line.transform, slot + new Vector3(6 * i - 6, 0, -12));
			GameObject wolf = B.Obj("Wolf_" + (i + 1), players, slot, "Player");
			B.Box(wolf, new Vector3(1.5f, 1, 2)).center = new Vector3(0, 0.5f, 0);
			wolf.AddComponent<Animator>();
			bodies[i] = wolf.AddComponent<SkinnedMeshRenderer>();
			bodies[i].materials = new Material[] { fur[0], body[0] };
			// Each model dresses its own unit on load (UnitId); any of them swaps a unit's skin.
			PlayerTextureHandler dresser = wolf.AddComponent<PlayerTextureHandler>();
			dresser.UnitId = i + 1;
			dresser.fur = fur;
			dresser.body = body;
			dresser.Objects = bodies;
		}

		Cats();

		// Referrer: the sprites the selection menu swaps on the Wolf buttons.
		ReferenceScript refs = B.Add<ReferenceScript>("Referrer", null, null, "Referrer");
		refs.sprites = Array.ConvertAll(new[] { "1", "2", "3", "1Seleted", "2Seleted", "3Seleted" }, n => new Sprite { name = n });

		// Always on screen: the restore notice (SelectionMenuButtonHandler clears it 2 s later).
		Transform canvas = B.Add<Canvas>("Canvas").transform;
		B.Image("NothingtoRestoreImage", canvas).enabled = false;
		B.Text("NothingToRestoreText123", canvas);

		// Menu 1: the main menu.
		GameObject main = B.Add<Canvas>("MainMenu").gameObject;
		MenuManager menus = B.Add<MenuManager>("MenuManager");
		B.Wire(B.Button("btn_Start", main.transform), menus, "SwitchNextMenu");
		Listener("btn_Twitter", main.transform);
		// The partner menus start hidden (wired, as Find misses hidden objects); PartnerEnableOrDisable
		// shows them by progress on every load.
		PartnerEnableOrDisable partners = main.AddComponent<PartnerEnableOrDisable>();
		partners.p1 = B.Text("PartNer_Menu 1", main.transform, "Partner 1").gameObject;
		partners.p2 = B.Text("PartNer_Menu 2", main.transform, "Partner 2").gameObject;
		partners.p1.SetActive(false);
		partners.p2.SetActive(false);
		GameObject tweet = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("uGUIMenus/TweetPopup"));
		tweet.name = "TweetPopup";
		tweet.transform.parent = main.transform;

		// Menu 2: the wolf selection menu.
		GameObject sel = B.Obj("PlayerSelectionMenu", null, null, "PlayerSelectionMenu");
		Transform s = sel.AddComponent<RectTransform>();
		sel.AddComponent<Canvas>();
		SelectionMenuButtonHandler handler = sel.AddComponent<SelectionMenuButtonHandler>();
		PlayerBuyController buy = sel.AddComponent<PlayerBuyController>();
		PlayerChoiceHandler choice = sel.AddComponent<PlayerChoiceHandler>();
		PlayerSelectionListener stats = sel.AddComponent<PlayerSelectionListener>();
		handler.PlayerButton = Sender("Wolf1", s, handler);
		handler.Partner1Button = Sender("Wolf2", s, handler);
		handler.Partner2Button = Sender("Wolf3", s, handler);
		handler.Locked1 = B.Image("Locked1", s).gameObject;
		handler.Locked2 = B.Image("Locked2", s).gameObject;
		Sender("Lock1", handler.Locked1.transform, handler);
		Sender("Lock2", handler.Locked2.transform, handler);
		handler.Locked1.SetActive(false);
		handler.Locked2.SetActive(false);
		foreach (string n in new[] { "btn_Play", "btn_Back", "btn_FreeCoin", "btn_Restore" })
			Sender(n, s, handler);
		buy.totalCoins = B.Text("lbl_TotalCoins", s);
		stats.nameText = B.Text("lbl_WolfName", s);
		stats.descriptionText = B.Text("lbl_WolfDescription", s);
		stats.attackText = B.Text("lbl_Attack", s);
		stats.speedText = B.Text("lbl_Speed", s);
		stats.jumpText = B.Text("lbl_Jump", s);

		// The skins and the buy panel, shown while a unit is chosen. Child 0 of a skin button is its
		// lock badge (a label here, so `show` tells it).
		Transform box = B.Panel("SelectionContainer", s).transform;
		handler.SelectionContainer = box.gameObject;
		buy.playerButtons = new GameObject[Skins];
		for (int i = 0; i < Skins; i++)
		{
			buy.playerButtons[i] = B.Wire(B.Button("btn_Skin" + i, box), choice, "onBtnClick", i.ToString()).gameObject;
			B.Text("Skin" + i + "Lock", buy.playerButtons[i].transform, "locked").gameObject.SetActive(false);
		}
		buy.buyPanel = B.Panel("BuyPanel", box).gameObject;
		buy.playerUnlockText = B.Text("lbl_UnlockText", buy.buyPanel.transform);
		buy.playerPrice = B.Text("lbl_Price", buy.buyPanel.transform);
		buy.coinsSprite = B.Image("img_Coins", buy.buyPanel.transform);
		Sender("btn_Buy", buy.buyPanel.transform, handler);
		choice.buyController = buy;

		menus.menus = new GameObject[] { main, sel };
		sel.SetActive(false);
	}

	public static void RegisterPrefabs()
	{
		Resources.Register("uGUIMenus/BuyPopup", () =>
		{
			GameObject root = Popups.Root("BuyPopup", "BuyPopup", null).gameObject;
			BuyPopUpController popup = root.AddComponent<BuyPopUpController>();
			popup.buyText = B.Text("lbl_BuyText", root.transform);
			popup.coinsSprite = B.Image("img_Coins", root.transform);
			foreach (string n in new[] { "btn_Yes", "btn_No", "btn_Close" })
				Sender(n, root.transform, popup);
			return root;
		});
		Notice("uGUIMenus/UnlockLevel4", "Unlock Level 4 to hunt with this partner");
		Notice("uGUIMenus/UnlockLevel9", "Clear Level 9 to hunt with this partner");
		Resources.Register("uGUIMenus/TweetPopup", () =>
		{
			GameObject root = Popups.Root("TweetPopup", "TweetPopup", null).gameObject;
			B.Obj("TweetField", root.transform, null, "TweetField").AddComponent<SocialManagerLocalize>();
			B.Text("lbl_Tweet", root.transform, "Tweet about the game for a gem?");
			Listener("btnPostTweet", root.transform);
			Listener("btnCancelTweet", root.transform);
			return root;
		});
	}

	// A notice that goes away by itself (src's Destroy script: 4 s).
	static void Notice(string path, string text)
	{
		Resources.Register(path, () =>
		{
			GameObject root = Popups.Root(path.Substring(path.IndexOf('/') + 1), null, null).gameObject;
			root.AddComponent<Destroy>();
			B.Text("lbl_Notice", root.transform, text);
			return root;
		});
	}

	static GameObject Pose(string name, Vector3 position, string tag = null)
	{
		GameObject go = B.Obj(name, null, position, tag);
		go.transform.eulerAngles = new Vector3(15, 180, 0);
		return go;
	}

	static Material[] Materials(string prefix, int count)
	{
		Material[] m = new Material[count];
		for (int i = 0; i < count; i++)
			m[i] = new Material { name = prefix + i };
		return m;
	}

	// A button whose onClick calls the target's onBtnClick with the button's own object, the way the
	// scene's onClick does.
	static GameObject Sender(string name, Transform parent, Component target)
	{
		Button b = B.Button(name, parent);
		return B.Wire(b, target, "onBtnClick", b.gameObject).gameObject;
	}

	// A Twitter button: SocialManagerListener branches on its own object's name.
	static void Listener(string name, Transform parent)
	{
		Button b = B.Button(name, parent);
		B.Wire(b, b.gameObject.AddComponent<SocialManagerListener>(), "BtnOnClick");
	}

	// The menu's cat models with the outfit pieces (hidden) under the containers their controllers use.
	static void Cats()
	{
		string[] hats = { "Hat1", "Hat2", "Hat3", "Hat4", "Hat5" };
		string[] glasses = { "Glasses1", "Glasses2", "Glasses3", "Glasses4", "Glasses5" };
		GameObject cute = B.Obj("CuteCat", null, new Vector3(-5, 0, 12));
		CuteCatOutfitController c = cute.AddComponent<CuteCatOutfitController>();
		c.hatContainer = Items(B.Obj("Hats", cute.transform).transform, hats);
		c.glassesContainer = Items(B.Obj("Glasses", cute.transform).transform, glasses);
		GameObject hair = B.Obj("Hair", cute.transform);
		hair.AddComponent<SkinnedMeshRenderer>().materials = new Material[1];
		HairTextureHandler h = hair.AddComponent<HairTextureHandler>();
		h.hairMaterials = Materials("Hair", Constants.catNames.Length);
		c.hairContainer = hair.transform;
		cute.AddComponent<CatRotateScript>();

		const string head = "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/";
		GameObject fluffy = B.Obj("FluffyCat", null, new Vector3(5, 0, 12));
		Items(Path(fluffy.transform, head + "Bip01 Head/Hats"), hats);
		Items(Path(fluffy.transform, head + "Bip01 Head/Glasses"), glasses);
		string[] feet = { "Bip01/Bip01 Pelvis/Bip01 L Thigh/Bip01 L Calf/Bip01 L HorseLink/Bip01 L Foot/ShoesRL",
			"Bip01/Bip01 Pelvis/Bip01 R Thigh/Bip01 R Calf/Bip01 R HorseLink/Bip01 R Foot/ShoesRR",
			head + "Bip01 L Clavicle/Bip01 L UpperArm/Bip01 L Forearm/Bip01 L Hand/ShoesFL",
			head + "Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand/ShoesFR" };
		foreach (string foot in feet)
		{
			string side = foot.Substring(foot.Length - 2);
			Items(Path(fluffy.transform, foot), Array.ConvertAll(new[] { "Canvas", "Clone", "Leather", "Moza", "Santa" }, n => n + side));
		}
		fluffy.AddComponent<FlufflyCatOutfitController>();
		fluffy.AddComponent<CatRotateScript>();

		const string neck = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 Neck1/Bip001 Head/";
		GameObject normal = B.Obj("NormalCat", null, new Vector3(0, 0, 14));
		Items(Path(normal.transform, neck + "Hats"), hats);
		Items(Path(normal.transform, neck + "Glasses"), glasses);
		normal.AddComponent<NormalCatOutfitController>();
		normal.AddComponent<CatRotateScript>();
	}

	// Hidden pieces under a container; glasses after the first are made of child meshes (OutfitManager).
	static Transform Items(Transform container, string[] names)
	{
		for (int i = 0; i < names.Length; i++)
		{
			GameObject item = B.Obj(names[i], container);
			if (names[i].StartsWith("Glasses") && i > 0)
				item = B.Obj(names[i] + "Frame", item.transform);
			item.AddComponent<MeshRenderer>().enabled = false;
		}
		return container;
	}

	static Transform Path(Transform root, string path)
	{
		foreach (string part in path.Split('/'))
			root = root.FindChild(part) ?? B.Obj(part, root).transform;
		return root;
	}
}
