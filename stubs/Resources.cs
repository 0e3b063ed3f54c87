// Stands in for UnityEngine.Resources. The prefabs are missing: the stand-in-only Register(path, build)
// records the code that builds each one. Load builds it once as a template (objects made meanwhile are not
// live: not found, no messages), which Instantiate copies; a path with no prefab is art and gives a blank
// placeholder GameObject named after its last segment. Load<T> of a non-GameObject asset gives a blank T.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Func<GameObject>> builders = new Dictionary<string, Func<GameObject>>();
		static readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();

		public static void Register(string path, Func<GameObject> build) { builders[path] = build; made.Remove(path); }

		public static Object Load(string path)
		{
			GameObject t;
			if (made.TryGetValue(path, out t) && t) return t;
			Func<GameObject> build;
			Engine.templating++;
			try { t = builders.TryGetValue(path, out build) ? build() : new GameObject(Last(path)); }
			finally { Engine.templating--; }
			return made[path] = t;
		}

		public static T Load<T>(string path) where T : Object
		{
			if (typeof(T) == typeof(GameObject)) return (T)Load(path);
			if (typeof(Component).IsAssignableFrom(typeof(T))) return ((GameObject)Load(path)).GetComponent<T>();
			T asset = (T)Activator.CreateInstance(typeof(T), true);
			asset.name = Last(path);
			return asset;
		}

		static string Last(string path) => path.Substring(path.LastIndexOf('/') + 1);
		internal static void Clear() => made.Clear();
	}
}
