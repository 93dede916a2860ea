// Stand-in for Unity Ads (an ad service: a plain stand-in): an ad is always ready, and showing it
// prints a line. The GoogleMobileAds.Api namespace is named by the scripts and holds nothing here.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady()
		{
			return true;
		}

		public static void Show()
		{
			Console.WriteLine("Video ad shown");
		}
	}
}

namespace GoogleMobileAds.Api
{
	internal static class NamespaceMarker { }
}
