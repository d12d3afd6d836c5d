// Stand-in for the StartApp SDK (StartApp): no ad is shown, each show prints one line saying what.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool loaded;

		public static void init () { }
		public static void loadAd () { loaded = true; }
		public static void showSplash () { Console.WriteLine ("StartApp: splash"); }

		public static void showAd ()
		{
			if (loaded)
				Console.WriteLine ("StartApp: interstitial");
			loaded = false;
		}
	}
}
