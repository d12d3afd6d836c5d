// Stand-in for the Heyzap SDK (Heyzap): no ad is shown, each show prints one line saying what.
using System;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start (string publisherId, int options) { }
	}

	public static class HZInterstitialAd
	{
		static bool fetched;

		public static void Fetch () { fetched = true; }
		public static bool IsAvailable () { return fetched; }

		public static void Show ()
		{
			if (fetched)
				Console.WriteLine ("Heyzap: interstitial");
			fetched = false;
		}
	}
}
