// Stands in for Unity's player loop (stand-in-only API: Engine.Frame/Run/Reset and IFrameHook). It owns
// the live objects and calls the behaviours' messages, found by reflection on the most derived type
// (private ones too): Awake and OnEnable when an object goes live and active, Start before the first
// Update, then each frame: FixedUpdate steps (50 a second of scaled time, each followed by the trigger and
// collision pass), Update, due coroutines and Invokes, LateUpdate, IFrameHook.AfterLateUpdate, the pending
// Destroys, the pending scene load, and the end of Input's one-frame flags.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public interface IFrameHook { void AfterLateUpdate(); }

	public static class Engine
	{
		internal class Invocation { public MonoBehaviour b; public string name; public double due; public float rate; }

		internal static readonly List<GameObject> objects = new List<GameObject>(), templates = new List<GameObject>(), deferred = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static int templating;
		internal static bool building;
		internal static string pendingScene;
		static double fixedClock;
		static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> methods = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

		// Objects made while a prefab is built are templates (not live); while a scene is built, they wake after it.
		internal static void Register(GameObject go)
		{
			if (templating > 0) { templates.Add(go); return; }
			go.live = true;
			objects.Add(go);
			if (building) { go.pending = true; deferred.Add(go); }
		}

		public static void Run(float seconds) { for (int i = (int)Math.Round(seconds * 60.0); i > 0; i--) Frame(); }

		public static void Frame()
		{
			Time.Advance(1.0 / 60.0);
			for (int round = 0; round < 10 && Each(b => b.onEnabled && !b.started, b => { b.started = true; Call(b, "Start", null, false); }) > 0; round++) { }
			fixedClock += Time.delta;
			while (fixedClock >= Time.fixedDeltaTime - 1e-9)
			{
				fixedClock -= Time.fixedDeltaTime;
				Time.inFixed = true;
				try { Send("FixedUpdate"); } finally { Time.inFixed = false; }
				Physics.Step();
				Coroutine.Pass(true);
			}
			Send("Update");
			Coroutine.Pass(false);
			InvokePass();
			Send("LateUpdate");
			Each(b => b is IFrameHook && b.en, b => { try { ((IFrameHook)b).AfterLateUpdate(); } catch (Exception e) { Debug.LogException(e); } });
			Predicate<KeyValuePair<Object, double>> due = d => d.Value <= Time.now + 1e-6;
			var now = destroys.FindAll(due);
			destroys.RemoveAll(due);
			foreach (var d in now) Kill(d.Key);
			Sweep();
			if (pendingScene != null) LoadScene();
			Input.EndFrame();
		}

		// Destroys everything (kept objects and prefab templates too) and clears the clock and all pending work.
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) if (go.transform.p == null) Kill(go);
			foreach (GameObject go in templates.ToArray()) if (go.transform.p == null) Kill(go);
			objects.Clear(); templates.Clear(); deferred.Clear(); invokes.Clear(); destroys.Clear(); Coroutine.all.Clear();
			Physics.Clear(); Resources.Clear(); Input.Clear(); Time.Reset();
			templating = 0; building = false; pendingScene = null; fixedClock = 0;
			Application.loadedLevel = 0; Application.loadedLevelName = "";
		}

		static void Send(string message) { Each(b => b.started && b.en, b => Call(b, message, null, false)); }

		// Acts on the picked behaviours of active live objects; returns how many.
		static int Each(Func<Behaviour, bool> pick, Action<Behaviour> act)
		{
			int n = 0;
			for (int i = 0; i < objects.Count; i++)
			{
				GameObject go = objects[i];
				for (int j = 0; j < go.comps.Count && !go.destroyed && go.activeInHierarchy; j++)
				{
					Behaviour b = go.comps[j] as Behaviour;
					if (b != null && !b.destroyed && pick(b)) { n++; act(b); }
				}
			}
			return n;
		}

		static void InvokePass()
		{
			foreach (Invocation v in invokes.ToArray())
			{
				if (v.b.destroyed) { invokes.Remove(v); continue; }
				if (v.due > Time.now + 1e-6 || !invokes.Contains(v)) continue;
				if (v.rate < 0f) invokes.Remove(v);
				else v.due = Math.Max(v.due + v.rate, v.rate > 0f ? 0 : Time.now + 1e-5);
				if (!Call(v.b, v.name, null, false))
					Debug.LogError("Trying to Invoke method: " + v.b.GetType().Name + "." + v.name + " couldn't be called.");
			}
		}

		static void LoadScene()
		{
			string name = pendingScene;
			pendingScene = null;
			Action build = SceneManager.Find(name);
			if (build == null) { Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings."); return; }
			foreach (GameObject go in objects.ToArray()) if (go.transform.p == null && !go.keep) Kill(go);
			Sweep();
			Application.loadedLevel = SceneManager.Index(name);
			Application.loadedLevelName = name;
			building = true;
			try { build(); }
			finally
			{
				building = false;
				GameObject[] made = deferred.ToArray();
				deferred.Clear();
				foreach (GameObject go in made) go.pending = false;
				foreach (GameObject go in made)
					for (int j = 0; j < go.comps.Count && go.live && !go.destroyed && go.activeInHierarchy; j++)
						if (go.comps[j] is Behaviour) WakeOne((Behaviour)go.comps[j]);
			}
		}

		static void Sweep() { objects.RemoveAll(o => o.destroyed); templates.RemoveAll(o => o.destroyed); }

		// Awake (once) and OnEnable for a behaviour whose object is live and active.
		internal static void WakeOne(Behaviour b)
		{
			if (b.destroyed) return;
			if (!b.awoken) { b.awoken = true; Call(b, "Awake", null, false); }
			if (b.en && !b.onEnabled && !b.destroyed && b.go.activeInHierarchy) { b.onEnabled = true; Call(b, "OnEnable", null, false); }
		}

		internal static void Wake(GameObject go)
		{
			if (!go.live || go.destroyed || !go.activeInHierarchy) return;
			if (!go.pending)
				for (int j = 0; j < go.comps.Count; j++) if (go.comps[j] is Behaviour) WakeOne((Behaviour)go.comps[j]);
			foreach (Transform k in go.transform.kids.ToArray()) Wake(k.go);
		}

		static void Sleep(GameObject go)
		{
			foreach (Component c in go.comps.ToArray())
			{
				MonoBehaviour m = c as MonoBehaviour;
				if (m != null) m.StopAllCoroutines();
				Behaviour b = c as Behaviour;
				if (b != null && b.onEnabled) { b.onEnabled = false; Call(b, "OnDisable", null, false); }
			}
			foreach (Transform k in go.transform.kids.ToArray()) if (k.go.active) Sleep(k.go);
		}

		internal static void ActiveChanged(GameObject go, bool was)
		{
			if (!go.live || go.destroyed || was == go.activeInHierarchy) return;
			if (was) Sleep(go); else Wake(go);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (b.go == null || !b.go.live || b.go.pending || b.destroyed || !b.go.activeInHierarchy) return;
			if (b.en) WakeOne(b);
			else if (b.onEnabled) { b.onEnabled = false; Call(b, "OnDisable", null, false); }
		}

		// Destroys now: OnDisable and OnDestroy, children too; a component is taken off its object.
		internal static void Kill(Object o)
		{
			if ((object)o == null || o.destroyed) return;
			GameObject go = o as GameObject;
			Component c = o as Component;
			if (go != null)
			{
				if (go.transform.p != null) { go.transform.p.kids.Remove(go.transform); go.transform.p = null; }
				go.destroyed = true;
				foreach (Component k in go.comps.ToArray()) Finish(k);
				foreach (Transform k in go.transform.kids.ToArray()) { k.p = null; Kill(k.go); }
			}
			else if (c is Transform) Debug.LogError("Can't destroy Transform component of '" + c.name + "'.");
			else if (c != null) { c.go.comps.Remove(c); Finish(c); }
			else o.destroyed = true;
		}

		static void Finish(Component c)
		{
			Behaviour b = c as Behaviour;
			if (b != null)
			{
				if (b is MonoBehaviour) ((MonoBehaviour)b).StopAllCoroutines();
				if (b.onEnabled) { b.onEnabled = false; Call(b, "OnDisable", null, false); }
				if (b.awoken) Call(b, "OnDestroy", null, false);
			}
			c.destroyed = true;
		}

		// Live components (or GameObjects) of a type on active objects, enabled or not.
		internal static IEnumerable<Object> Live(Type type)
		{
			for (int i = 0; i < objects.Count; i++)
			{
				GameObject go = objects[i];
				if (go.destroyed || !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) yield return go;
				for (int j = 0; j < go.comps.Count; j++) if (type.IsInstanceOfType(go.comps[j]) && !go.comps[j].destroyed) yield return go.comps[j];
			}
		}

		// SendMessage and the physics messages: every behaviour of an active object that has the method.
		internal static int Send(GameObject go, string message, object arg)
		{
			int n = 0;
			if (go.destroyed || !go.activeInHierarchy) return 0;
			foreach (Component c in go.comps.ToArray())
				if (c is Behaviour && !c.destroyed && Call((Behaviour)c, message, arg, true)) n++;
			return n;
		}

		// Calls the named method on the most derived type that declares it; false when there is none.
		internal static bool Call(Behaviour b, string name, object arg, bool withArg)
		{
			MethodInfo m = null;
			foreach (MethodInfo mi in Methods(b.GetType(), name))
			{
				ParameterInfo[] ps = mi.GetParameters();
				if (withArg && ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg))) { m = mi; break; }
				if (ps.Length == 0 && m == null) { m = mi; if (!withArg || arg == null) break; }
			}
			if (m == null) return false;
			try
			{
				object r = m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null);
				if (r is IEnumerator && b is MonoBehaviour) ((MonoBehaviour)b).StartCoroutine((IEnumerator)r);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
			return true;
		}

		static MethodInfo[] Methods(Type t, string name)
		{
			Dictionary<string, MethodInfo[]> byName;
			if (!methods.TryGetValue(t, out byName)) methods[t] = byName = new Dictionary<string, MethodInfo[]>();
			MethodInfo[] r;
			if (byName.TryGetValue(name, out r)) return r;
			var l = new List<MethodInfo>();
			for (Type k = t; k != null && k != typeof(MonoBehaviour) && k != typeof(Behaviour); k = k.BaseType)
				foreach (MethodInfo mi in k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && !mi.IsGenericMethodDefinition && mi.GetParameters().Length <= 1) l.Add(mi);
			return byName[name] = l.ToArray();
		}
	}
}
