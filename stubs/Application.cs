// Stands in for UnityEngine.Application: LoadLevel (the scene loads at the end of the frame, see Engine),
// loadedLevel/loadedLevelName, OpenURL (prints "[url] <url>") and persistentDataPath (the environment
// variable UNITY_PERSISTENT_DATA_PATH, else <current directory>/SaveData).
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "";
		public static void LoadLevel(string name) => Engine.pendingScene = name;
		public static void OpenURL(string url) => Console.WriteLine("[url] " + url);
		public static string persistentDataPath
		{
			get
			{
				string p = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
				return string.IsNullOrEmpty(p) ? Path.Combine(Directory.GetCurrentDirectory(), "SaveData") : p;
			}
		}
	}
}
