// Stands in for UnityEngine.Object: name, instance id, the "destroyed equals null" rule, Destroy (at the
// end of the frame, or after a delay of scaled time), DontDestroyOnLoad, FindObject(s)OfType and
// Instantiate, which deep-copies a hierarchy: every component field is copied (private and inherited too),
// references into the copied hierarchy point into the copy, also inside arrays, lists and dictionaries
// (which get new instances), and plain [Serializable] or stand-in classes are copied by value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class UnityException : Exception { public UnityException(string message) : base(message) { } }

	public class Object
	{
		static int ids;
		internal int id = ++ids;
		internal bool destroyed;
		internal string nm = "";

		public string name
		{
			get { Component c = this as Component; return c != null && c.go != null ? c.go.nm : nm; }
			set { Component c = this as Component; if (c != null && c.go != null) c.go.nm = value; else nm = value; }
		}

		static bool Dead(Object o) => (object)o == null || o.destroyed;
		public static implicit operator bool(Object o) => !Dead(o);
		public static bool operator ==(Object a, Object b) => Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);

		public static void Destroy(Object obj, float t = 0f) { if ((object)obj != null) Engine.destroys.Add(new KeyValuePair<Object, double>(obj, Time.now + t)); }
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target is Component ? ((Component)target).go : null);
			if (go != null) go.transform.root.go.keep = true;
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type type) { foreach (Object o in Engine.Live(type)) return o; return null; }
		public static T[] FindObjectsOfType<T>() where T : Object { return new List<Object>(Engine.Live(typeof(T))).ConvertAll(o => (T)o).ToArray(); }

		public static Object Instantiate(Object original) => Clone(original, null, null);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Clone(original, position, rotation);
		public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Clone(original, position, rotation); }

		static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if ((object)original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original is Component ? ((Component)original).go : null);
			if (src == null)
			{
				// A plain Object is cloned shallowly here, so its arrays, lists and other
				// reference fields stay shared with the original, whereas Unity copies the
				// serialized data of such an asset.
				Object copy = (Object)original.MemberwiseClone();
				copy.id = ++ids;
				copy.nm = original.nm + "(Clone)";
				return copy;
			}
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var sources = new List<Component>();
			GameObject root = Copy(src, null, map, sources);
			root.nm = src.nm + "(Clone)";
			root.transform.lp = position ?? src.transform.position;
			root.transform.lr = rotation ?? src.transform.rotation;
			foreach (Component s in sources)
			{
				Component d = (Component)map[s];
				// Unity copies only serialized fields, so in its clone, private fields without
				// SerializeField and NonSerialized fields keep their initial values. This stub
				// copies them all.
				foreach (FieldInfo f in Fields(s.GetType())) f.SetValue(d, Map(f.GetValue(s), map));
				if (s is Behaviour) ((Behaviour)d).en = ((Behaviour)s).en;
			}
			Engine.Wake(root);
			return (Object)map[original];
		}

		static GameObject Copy(GameObject s, Transform parent, Dictionary<object, object> map, List<Component> sources)
		{
			GameObject d = new GameObject(s.nm, s.transform is RectTransform);
			d.tag = s.tag; d.layer = s.layer; d.isStatic = s.isStatic; d.active = s.active;
			Transform st = s.transform, dt = d.transform;
			dt.lp = st.lp; dt.lr = st.lr; dt.localScale = st.localScale;
			if (parent != null) { dt.p = parent; parent.kids.Add(dt); }
			map[s] = d;
			map[st] = dt;
			sources.Add(st);
			for (int i = 1; i < s.comps.Count; i++)
			{
				Component c = (Component)Activator.CreateInstance(s.comps[i].GetType(), true);
				c.go = d;
				d.comps.Add(c);
				map[s.comps[i]] = c;
				sources.Add(s.comps[i]);
			}
			foreach (Transform k in st.kids) Copy(k.go, dt, map, sources);
			return d;
		}

		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
		// The instance fields of t and its bases, leaving out the engine's own bookkeeping in the base classes.
		static FieldInfo[] Fields(Type t)
		{
			FieldInfo[] r;
			if (fieldCache.TryGetValue(t, out r)) return r;
			var l = new List<FieldInfo>();
			for (Type k = t; k != null && k != typeof(object) && k != typeof(Object) && k != typeof(Component) && k != typeof(Behaviour)
				&& k != typeof(MonoBehaviour) && k != typeof(Transform); k = k.BaseType)
				l.AddRange(k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
			return fieldCache[t] = l.ToArray();
		}

		static object Map(object v, Dictionary<object, object> map)
		{
			object r;
			if (v == null || v is string || v.GetType().IsValueType) return v;
			if (map.TryGetValue(v, out r)) return r;
			Type t = v.GetType();
			if (v is Object) return v;
			Delegate dl = v as Delegate;
			if (dl != null)
			{
				Delegate res = null;
				foreach (Delegate part in dl.GetInvocationList())
					res = Delegate.Combine(res, part.Target != null && map.TryGetValue(part.Target, out r) ? Delegate.CreateDelegate(t, r, part.Method) : part);
				return res;
			}
			Array a = v as Array;
			if (a != null)
			{
				if (a.Rank != 1) return v;
				Array na = Array.CreateInstance(t.GetElementType(), a.Length);
				map[v] = na;
				for (int i = 0; i < a.Length; i++) na.SetValue(Map(a.GetValue(i), map), i);
				return na;
			}
			if ((v is IList || v is IDictionary) && t.GetConstructor(Type.EmptyTypes) != null)
			{
				object n = map[v] = Activator.CreateInstance(t);
				if (v is IDictionary) foreach (DictionaryEntry e in (IDictionary)v) ((IDictionary)n)[Map(e.Key, map)] = Map(e.Value, map);
				else foreach (object e in (IList)v) ((IList)n).Add(Map(e, map));
				return n;
			}
			if (t.FullName.StartsWith("System.") || t.Assembly != typeof(Object).Assembly && !t.IsDefined(typeof(SerializableAttribute), false)) return v;
			object c = map[v] = RuntimeHelpers.GetUninitializedObject(t);
			foreach (FieldInfo f in Fields(t)) f.SetValue(c, Map(f.GetValue(v), map));
			return c;
		}
	}
}
