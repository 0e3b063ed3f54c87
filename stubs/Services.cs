// Stands in for Unity Ads (UnityEngine.Advertisements) and Prime31's billing (IAB) and Twitter plugins.
// No ad is shown, no store or network is reached: each call prints one line. The store owns nothing
// and pays nothing; only IAB.SetOwned (stand-in only, for tests) makes a product owned.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static bool IsReady(string zone = null) { return true; }
		public static void Show(string zone = null, ShowOptions options = null)
		{
			Console.WriteLine(zone == null ? "[ads] interstitial: not shown here (ad stand-in)" : "[ads] " + zone + " video: not shown here (ad stand-in)");
			if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
		}
	}
}

namespace Prime31
{
	public static class IAB
	{
		static readonly List<string> owned = new List<string>();

		public static void queryInventory(string[] skus, Action<List<string>> ownedCallback)
		{
			List<string> found = new List<string>();
			foreach (string sku in skus) if (owned.Contains(sku)) found.Add(sku);
			Console.WriteLine("[billing] inventory: " + (found.Count == 0 ? "nothing owned" : string.Join(", ", found)));
			if (ownedCallback != null) ownedCallback(found);
		}

		public static void purchaseProduct(string sku, Action<string, bool> done)
		{
			Console.WriteLine("[billing] " + sku + ": not paid (store stand-in)");
			if (done != null) done(sku, false);
		}

		public static void SetOwned(string sku) { if (!owned.Contains(sku)) owned.Add(sku); Console.WriteLine("[billing] " + sku + " set owned"); }
		public static void ClearOwned() { owned.Clear(); Console.WriteLine("[billing] owned list cleared"); }
	}

	public static class Twitter
	{
		public static void postStatusUpdate(string status) { Console.WriteLine("[twitter] " + status); }
	}
}
