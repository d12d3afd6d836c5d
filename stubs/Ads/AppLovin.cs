// Stand-in for the AppLovin SDK (global AppLovin): no ad is shown, each show prints one line
// saying what. Nothing preloads its incentivized ad, so that one is never ready.
using System;

public static class AppLovin
{
	static bool preloaded;

	public static void SetSdkKey (string key) { }
	public static void InitializeSdk () { }
	public static void PreloadInterstitial () { preloaded = true; }
	public static bool IsIncentInterstitialReady () { return false; }

	public static void ShowInterstitial ()
	{
		if (preloaded)
			Console.WriteLine ("AppLovin: interstitial");
		preloaded = false;
	}
}
