// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad is shown, each show prints one line
// saying what. It is ready once initialized.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize (string gameId) { initialized = true; }
		public static bool IsReady () { return initialized; }

		public static void Show ()
		{
			if (initialized)
				Console.WriteLine ("Unity Ads: video");
		}
	}
}
