// Stands in for UnityEngine.SceneManagement.SceneManager. The scene files are missing, so the stand-in-only
// Register(name, buildIndex, build) records the code that builds each scene.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		static readonly Dictionary<string, KeyValuePair<int, Action>> scenes = new Dictionary<string, KeyValuePair<int, Action>>();

		public static void Register(string name, int buildIndex, Action build) => scenes[name] = new KeyValuePair<int, Action>(buildIndex, build);
		internal static Action Find(string name) { KeyValuePair<int, Action> s; return scenes.TryGetValue(name, out s) ? s.Value : null; }
		internal static int Index(string name) => scenes[name].Key;
	}
}
