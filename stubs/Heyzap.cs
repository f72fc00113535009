// Stand-in for the Heyzap ad SDK: no ad is served; each call prints what was asked.
using System;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		public static void Start(string publisherId, int flags) => Console.WriteLine("Heyzap: start " + publisherId);
	}

	public static class HZIncentivizedAd
	{
		public static void Fetch() => Console.WriteLine("Heyzap: fetch incentivized ad");
	}

	public static class HZInterstitialAd
	{
		public static void Show() => Console.WriteLine("Heyzap: show interstitial");
	}

	public class HZBannerShowOptions
	{
		public const string POSITION_TOP = "top";
		public string Position;
	}

	public static class HZBannerAd
	{
		public static void ShowWithOptions(HZBannerShowOptions options) => Console.WriteLine("Heyzap: show banner " + options.Position);
	}
}
