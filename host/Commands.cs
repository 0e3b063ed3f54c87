// The host's typed commands (click, tap, stick, hold, release, send, wait, show, quit, # comments)
// and `show`, the screen as text. A bad line gets one line of answer and never stops the run.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Commands
{
	/// <summary>
	/// Invariant culture makes "0.5" parse and print the same on any machine locale; it is used for
	/// the stick, wait and send numbers and for the positions `show` prints.
	/// </summary>
	static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

	/// <summary>
	/// A null line counts as empty. Any exception, including a float.Parse failure on a bad number,
	/// becomes a single "error:" line, so a caller feeding lines in a loop keeps going.
	/// </summary>
	public static void Execute(string line, TextWriter output)
	{
		try
		{
			Run(line == null ? "" : line.Trim(), output);
		}
		catch (Exception e)
		{
			// Strips reflection wrappers so the message names the exception the invoked game
			// method actually threw.
			while (e is TargetInvocationException && e.InnerException != null)
				e = e.InnerException;
			output.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
		}
	}

	static void Run(string line, TextWriter o)
	{
		if (line.Length == 0 || line.StartsWith("#"))
			return;
		List<string> w = Words(line);
		// The rest is the text after the command word, trimmed, with surrounding quotes removed.
		// For example, `click "btn Start"` gives "btn Start", so a click or tap name with spaces
		// works.
		string cmd = w[0], rest = line.Substring(cmd.Length).Trim().Trim('"');
		string usage;
		// The minimum word count is the number of words in the usage string, minus one when it
		// ends with an optional [ARG]. For example, "send NAME METHOD [ARG]" has four parts and
		// ends with "]", so it needs three words, and `send Wolf` with two words prints the usage.
		// Commands not in Usage, such as show and quit, skip this check.
		if (Usage.TryGetValue(cmd, out usage) && w.Count < usage.Split(' ').Length - (usage.EndsWith("]") ? 1 : 0))
		{
			o.WriteLine("usage: " + usage);
			return;
		}
		switch (cmd)
		{
			case "click": Click(rest, o); break;
			case "tap": Tap(rest, o); break;
			case "stick":
				EasyMobileJoystick stick = Object.FindObjectOfType<EasyMobileJoystick>();
				if (stick == null) o.WriteLine("no joystick on screen");
				else stick.SetInput(new Vector2(float.Parse(w[1], Inv), float.Parse(w[2], Inv)));
				break;
			case "hold":
			case "release":
				KeyCode key;
				// Enum.TryParse also accepts plain numbers such as "999", so IsDefined limits keys
				// to named KeyCode values; matching ignores case.
				if (Enum.TryParse(rest, true, out key) && Enum.IsDefined(typeof(KeyCode), key)) Input.SetKey(key, cmd == "hold");
				else o.WriteLine("no key " + rest);
				break;
			case "send": Send(w, o); break;
			case "wait": Engine.Run(float.Parse(w[1], Inv)); break;
			case "show": o.Write(Show()); break;
			case "quit": GameHost.Quit(); break;
			default: o.WriteLine("unknown command: " + cmd); break;
		}
	}

	static readonly Dictionary<string, string> Usage = new Dictionary<string, string> {
		{ "click", "click NAME" }, { "tap", "tap NAME" }, { "stick", "stick X Y" }, { "hold", "hold KEY" },
		{ "release", "release KEY" }, { "send", "send NAME METHOD [ARG]" }, { "wait", "wait SECONDS" } };

	// Words split at blanks; "a b" in double quotes is one word (for names with spaces).
	static List<string> Words(string line)
	{
		List<string> words = new List<string>();
		StringBuilder cur = null;
		bool quoted = false;
		// The appended blank flushes the last word. An unclosed quote keeps everything after it in
		// one word.
		foreach (char c in line + " ")
		{
			// A quote starts a word even before any character, so `""` yields an empty word. A
			// quote does not split a word, so `a"b c"` is the single word "ab c".
			if (c == '"') { quoted = !quoted; cur = cur ?? new StringBuilder(); }
			else if (char.IsWhiteSpace(c) && !quoted) { if (cur != null) words.Add(cur.ToString()); cur = null; }
			else (cur = cur ?? new StringBuilder()).Append(c);
		}
		return words;
	}

	static void Click(string name, TextWriter o)
	{
		// found is the last active button with the name, and reachable is the last of those that
		// is reachable. A blocked duplicate therefore does not hide a reachable one.
		Button found = null, reachable = null;
		foreach (Button b in Object.FindObjectsOfType<Button>())
		{
			if (b.name != name || !b.gameObject.activeInHierarchy) continue;
			found = b;
			if (b.Reachable()) reachable = b;
		}
		if (found == null) o.WriteLine("no button " + name + " on screen");
		else if (reachable == null || !reachable.Click()) o.WriteLine(name + " is not clickable");
		else Step();
	}

	static void Tap(string name, TextWriter o)
	{
		GameObject go = GameObject.Find(name);
		Camera cam = Camera.main;
		if (go == null) { o.WriteLine("no object " + name); return; }
		if (cam == null) { o.WriteLine("no main camera"); return; }
		Vector3 p = cam.WorldToScreenPoint(go.transform.position);
		// A z value of 0 or less means the point is behind the camera. Otherwise the point must
		// fall inside the screen rectangle, edges included.
		if (p.z <= 0 || p.x < 0 || p.x > Screen.width || p.y < 0 || p.y > Screen.height) { o.WriteLine(name + " is not on screen"); return; }
		Input.SetMouseDown(p);
		Step();
	}

	static void Send(List<string> w, TextWriter o)
	{
		GameObject go = GameObject.Find(w[1]);
		if (go == null) { o.WriteLine("no object " + w[1]); return; }
		bool has = false;
		// Walks each component's type and its base types, public and non-public, matching the
		// method name only. A null component is skipped. Once a match is found, `!has` ends the
		// walks.
		foreach (Component c in go.GetComponents<Component>())
			for (Type t = c == null ? null : c.GetType(); t != null && !has; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					has |= m.Name == w[2];
		if (!has) { o.WriteLine(w[1] + " has no method " + w[2]); return; }
		if (w.Count < 4)
			go.SendMessage(w[2]);
		else
		{
			int i; float f;
			// The fourth word becomes an int if it parses as one, else a float, else it stays a
			// string. For example, "3" gives int 3, "2.5" gives 2.5f and "true" gives the string
			// "true". Words after the fourth are ignored.
			object arg = int.TryParse(w[3], NumberStyles.Integer, Inv, out i) ? i
				: float.TryParse(w[3], NumberStyles.Float, Inv, out f) ? (object)f : w[3];
			go.SendMessage(w[2], arg);
		}
		Step();
	}

	// One frame, so end-of-frame work (destroys, a load) happens; when it loaded a scene (its camera
	// is gone), also the new scene's first frame (Start), as Unity runs it before the next touch.
	static void Step()
	{
		Camera before = Camera.main;
		Engine.Frame();
		// The cast compares references, so it only asks whether a camera existed. The second test
		// uses Unity's overloaded ==, which is true once that camera is destroyed. With no main
		// camera before the frame, only one frame runs.
		if ((object)before != null && before == null)
			Engine.Frame();
	}

	// On screen: active, and no enabled CanvasGroup on it or above it has faded it out (alpha 0).
	static bool Visible(Behaviour c)
	{
		if (!c.enabled || !c.gameObject.activeInHierarchy) return false;
		for (Transform t = c.transform; t != null; t = t.parent)
		{
			CanvasGroup g = t.GetComponent<CanvasGroup>();
			// Only an alpha of exactly 0 or below hides; a half-faded group still counts as
			// visible.
			if (g != null && g.enabled && g.alpha <= 0f) return false;
		}
		return true;
	}

	static string Format(Vector3 v)
	{
		return string.Format(Inv, "({0:F1}, {1:F1}, {2:F1})", v.x, v.y, v.z);
	}

	public static string Show()
	{
		StringBuilder s = new StringBuilder();
		s.AppendLine("scene " + Application.loadedLevelName + " | state " + SingeltonBase<GameManager>.Instance.GetCurrentGameState());
		s.AppendLine(string.Format("coins {0} | gems {1} | score {2} | level {3} | episode {4}", UserPrefs.totalCoins,
			UserPrefs.totalGems, UserPrefs.totalScore, UserPrefs.currentLevel + 1, UserPrefs.currentEpisode));
		// The menu check picks the sections: gameplay prints prey left and the wolf line, while
		// the menu adds the camera, plain images, the Player tag and skin materials.
		bool menu = Application.loadedLevelName == Constants.SCENE_MENU;
		EventHandler hud = Object.FindObjectOfType<EventHandler>();
		GameObject wolf = GameObject.FindWithTag("Player");
		if (!menu)
		{
			// EventHandler.setPreyCount shows this count on the HUD; the health bar shows while the HUD does.
			s.AppendLine("prey left " + Variables.currentMissionCount);
			if (wolf != null)
				s.AppendLine("wolf " + Format(wolf.transform.position) + " heading " + wolf.transform.eulerAngles.y.ToString("F0", Inv)
					+ (hud != null && hud.playerHealthBar != null ? " | health " + hud.playerHealthBar.fillAmount.ToString("F2", Inv) : ""));
		}
		SoundManager sound = Object.FindObjectOfType<SoundManager>();
		if (sound != null && sound.BackgroundSoundSource != null && sound.BackgroundSoundSource.mute)
			s.AppendLine("music muted");
		if (menu && Camera.main != null)
			s.AppendLine("camera " + Format(Camera.main.transform.position));
		s.AppendLine("texts:");
		foreach (Text t in Object.FindObjectsOfType<Text>())
			if (Visible(t) && !string.IsNullOrEmpty(t.text))
				s.AppendLine("  " + t.name + ": " + t.text.Replace("\n", "\\n").Replace("\t", "\\t"));
		List<string> on = new List<string>(), off = new List<string>();
		foreach (Button b in Object.FindObjectsOfType<Button>())
		{
			if (!b.gameObject.activeInHierarchy) continue;
			Image img = b.GetComponent<Image>();
			(b.Reachable() ? on : off).Add(b.name + (img != null && img.sprite != null ? " [" + img.sprite.name + "]" : ""));
		}
		if (menu)
		{
			// The menu's plain images on screen (lock badges, the coin icon, the restore notice).
			List<string> images = new List<string>();
			foreach (Image img in Object.FindObjectsOfType<Image>())
				if (Visible(img) && img.GetComponent<Button>() == null)
					images.Add(img.name);
			s.AppendLine("images: " + string.Join(", ", images));
		}
		s.AppendLine("buttons: " + string.Join(", ", on));
		if (off.Count > 0) s.AppendLine("not clickable: " + string.Join(", ", off));
		// Player is listed only in the menu, because in gameplay the wolf line above already
		// covers it.
		string[] tags = menu ? new[] { "Player", "Enemy", "Animal", "Partner" } : new[] { "Enemy", "Animal", "Partner" };
		foreach (string tag in tags)
			foreach (GameObject go in GameObject.FindGameObjectsWithTag(tag))
			{
				string line = tag + " " + go.name + " " + Format(go.transform.position);
				EnemyHealth h = go.GetComponent<EnemyHealth>();
				if (h != null) line += " health " + h.enemyHealth + "/" + h.TotalHealth;
				SkinnedMeshRenderer skin = go.GetComponentInChildren<SkinnedMeshRenderer>();
				if (menu && skin != null)
					line += " skin " + string.Join("/", Array.ConvertAll(skin.materials, m => m == null ? "-" : m.name));
				s.AppendLine(line);
			}
		// The menu's cat models: the outfit pieces shown and the hair.
		foreach (OutfitManager cat in Object.FindObjectsOfType<OutfitManager>())
		{
			List<string> worn = new List<string>();
			foreach (MeshRenderer r in cat.GetComponentsInChildren<MeshRenderer>())
				if (r.enabled) worn.Add(r.name);
			HairTextureHandler hair = cat.GetComponentInChildren<HairTextureHandler>();
			Renderer hr = hair != null ? hair.GetComponentInChildren<SkinnedMeshRenderer>() : null;
			s.AppendLine("cat " + cat.name + " wears: " + string.Join(", ", worn)
				+ (hr != null && hr.sharedMaterial != null ? " | hair " + hr.sharedMaterial.name : ""));
		}
		return s.ToString();
	}
}
