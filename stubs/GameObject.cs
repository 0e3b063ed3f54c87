// Stands in for UnityEngine.GameObject: components, tag, active state (activating wakes the behaviours,
// deactivating disables them and stops their coroutines), Find by name or tag over active objects, and
// SendMessage to every behaviour on the object.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		internal bool active = true, live, keep, pending;
		/// <summary>
		/// Any string is accepted here, unlike Unity, which throws a UnityException when a tag is
		/// assigned that is not defined in the tag manager.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		public bool isStatic;

		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool rect)
		{
			nm = name;
			Transform t = rect ? new RectTransform() : new Transform();
			t.go = this;
			comps.Add(t);
			Engine.Register(this);
		}

		public Transform transform => (Transform)comps[0];
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.p == null || transform.p.go.activeInHierarchy);
		public bool CompareTag(string t) => tag == t;

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			Engine.ActiveChanged(this, was);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Transform old = transform;
			if (type == typeof(Transform) || old is RectTransform && type == typeof(RectTransform)) return old;
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			if (c is RectTransform)
			{
				// Replaces the plain Transform, keeping its pose, parent and children.
				RectTransform rt = (RectTransform)c;
				rt.lp = old.lp; rt.lr = old.lr; rt.localScale = old.localScale; rt.p = old.p; rt.kids = old.kids;
				foreach (Transform k in rt.kids) k.p = rt;
				if (old.p != null) old.p.kids[old.p.kids.IndexOf(old)] = rt;
				comps[0] = rt;
				old.destroyed = true;
				return rt;
			}
			comps.Add(c);
			if (c is Behaviour && live && !pending && activeInHierarchy) Engine.WakeOne((Behaviour)c);
			return c;
		}

		public T GetComponent<T>() { foreach (Component c in comps) if (c is T) return (T)(object)c; return default(T); }
		public T[] GetComponents<T>() { var l = new List<T>(); foreach (Component c in comps) if (c is T) l.Add((T)(object)c); return l.ToArray(); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { T[] a = GetComponentsInChildren<T>(includeInactive); return a.Length > 0 ? a[0] : default(T); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { var l = new List<T>(); Collect(transform, includeInactive, l); return l.ToArray(); }
		static void Collect<T>(Transform t, bool includeInactive, List<T> l)
		{
			if (!includeInactive && !t.go.activeInHierarchy) return;
			foreach (Component c in t.go.comps) if (c is T) l.Add((T)(object)c);
			foreach (Transform k in t.kids) Collect(k, includeInactive, l);
		}
		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.p)
				if (t.go.activeInHierarchy) { T c = t.go.GetComponent<T>(); if (c != null) return c; }
			return default(T);
		}

		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (Engine.Send(this, methodName, value) == 0 && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// Active live objects only; a path "a/b" finds the object a, then its child b.
		public static GameObject Find(string name)
		{
			string first = name.TrimStart('/'), rest = null;
			int slash = first.IndexOf('/');
			if (slash >= 0) { rest = first.Substring(slash + 1); first = first.Substring(0, slash); }
			foreach (GameObject go in Engine.objects)
			{
				if (go.destroyed || go.nm != first || !go.activeInHierarchy) continue;
				if (rest == null) return go;
				Transform t = go.transform.Find(rest);
				if (t != null && t.go.activeInHierarchy) return t.go;
			}
			return null;
		}
		public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
		public static GameObject FindGameObjectWithTag(string tag) { GameObject[] a = FindGameObjectsWithTag(tag); return a.Length > 0 ? a[0] : null; }
		/// <summary>
		/// An undefined tag yields an empty array in this stub, unlike Unity, which throws a
		/// UnityException for a tag that is not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var l = new List<GameObject>();
			foreach (GameObject go in Engine.objects) if (!go.destroyed && go.tag == tag && go.activeInHierarchy) l.Add(go);
			return l.ToArray();
		}
	}
}
