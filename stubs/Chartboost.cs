// Stand-in for the Chartboost ad SDK: no ad network.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static CBLocation Default = new CBLocation();

		public override string ToString()
		{
			return "Default";
		}
	}

	public static class Chartboost
	{
		public static bool rewardedVideoLoaded;
		public static bool watchedToEnd = true;
		public static event Action<CBLocation, int> didCompleteRewardedVideo;
		public static event Action<CBLocation> didDismissRewardedVideo;

		public static void cacheInterstitial(CBLocation location)
		{
			Console.WriteLine("Chartboost: interstitial cached at " + location);
		}

		public static void showInterstitial(CBLocation location)
		{
			Console.WriteLine("Chartboost: interstitial shown at " + location);
		}

		public static bool hasRewardedVideo(CBLocation location)
		{
			return rewardedVideoLoaded;
		}

		/// <summary>
		/// Plays nothing and raises completion, then dismissal, at once, whereas the real SDK
		/// raises them after a video.
		/// </summary>
		public static void showRewardedVideo(CBLocation location)
		{
			rewardedVideoLoaded = false;
			Console.WriteLine("Chartboost: rewarded video shown at " + location);
			if (watchedToEnd)
				didCompleteRewardedVideo?.Invoke(location, 1);
			didDismissRewardedVideo?.Invoke(location);
		}
	}
}
