// Stands in for UnityEngine.Debug: each log call prints one line to Console.Out (errors and exceptions
// with a prefix saying so).
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) => Console.Out.WriteLine(message);
		public static void LogError(object message) => Console.Out.WriteLine("Error: " + message);
		public static void LogException(Exception e)
		{
			string at = e.StackTrace == null ? "" : " " + e.StackTrace.Split('\n')[0].Trim();
			Console.Out.WriteLine(e.GetType().Name + ": " + e.Message + at);
		}
	}
}
