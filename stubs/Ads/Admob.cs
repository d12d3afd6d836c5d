// Stand-in for the AdMob plug-in (admob): no ad is shown, each show prints one line saying what.
using System;
using System.Collections.Generic;

namespace admob
{
	public class Admob
	{
		static Admob instance = new Admob ();
		bool ready;
		HashSet<string> shown = new HashSet<string> ();

		public static Admob Instance () { return instance; }

		public void initAdmob (string bannerId, string interstitialId) { }
		/// <summary>
		/// This stub is ready at once, while the real plug-in loads an interstitial over the
		/// network and reports ready only after it arrives.
		/// </summary>
		public void loadInterstitial () { ready = true; }
		public bool isInterstitialReady () { return ready; }

		public void showInterstitial ()
		{
			if (ready)
				Console.WriteLine ("AdMob: interstitial");
			ready = false;
		}

		public void showBannerRelative (AdSize size, int position, int marginY, string instanceName)
		{
			Show ("banner " + instanceName);
		}

		public void showNativeBannerRelative (AdSize size, int position, int marginY, string unitId, string instanceName)
		{
			Show ("native banner " + instanceName);
		}

		public void removeBanner (string instanceName) { Remove ("banner " + instanceName); }
		public void removeNativeBanner (string instanceName) { Remove ("native banner " + instanceName); }

		void Show (string banner)
		{
			shown.Add (banner);
			Console.WriteLine ("AdMob: " + banner);
		}

		void Remove (string banner)
		{
			if (shown.Remove (banner))
				Console.WriteLine ("AdMob: " + banner + " removed");
		}
	}

	public class AdSize
	{
		public int width, height;

		public AdSize (int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public static AdSize Banner = new AdSize (320, 50);
	}

	public static class AdPosition
	{
		public const int TOP_CENTER = 1, BOTTOM_CENTER = 2, MIDDLE_LEFT = 3, BOTTOM_RIGHT = 4;
	}
}
