// Stand-in for the AdMob plugin (an ad service: a plain stand-in). An interstitial loads when asked
// and is used up when shown; the banner only keeps its state. Shown ads are printed.
using System;

public enum AdMobBanner { SMART_BANNER }

public enum AdMobLocation { BOT_RIGHT }

public static class AdMob
{
	static bool interstitialLoaded;

	public static bool bannerCreated;
	public static bool bannerHidden;

	public static void requestInterstital(string androidId, string iosId)
	{
		interstitialLoaded = true;
	}

	public static bool isInterstitalReady()
	{
		return interstitialLoaded;
	}

	public static void displayInterstital()
	{
		if (!interstitialLoaded) return;
		interstitialLoaded = false;
		Console.WriteLine("Interstitial ad shown");
	}

	public static void createBanner(string iosId, string androidId, AdMobBanner size, AdMobLocation location)
	{
		bannerCreated = true;
	}

	public static void hideBanner(bool hide)
	{
		bannerHidden = hide;
	}
}
