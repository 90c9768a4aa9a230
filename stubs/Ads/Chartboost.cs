// Stand-in for the Chartboost SDK (ChartboostSDK): no network; caching succeeds at once and a
// show asks shouldDisplayInterstitial first, as the SDK does; each call is logged.
using System;
using UnityEngine;

namespace ChartboostSDK
{
	public enum CBLocation
	{
		Default,
	}

	public enum CBImpressionError
	{
	}

	public enum CBClickError
	{
	}

	public static class Chartboost
	{
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
		public static event Action<CBLocation> didDismissInterstitial;
		public static event Action<CBLocation> didCloseInterstitial;
		public static event Action<CBLocation> didClickInterstitial;
		public static event Action<CBLocation> didCacheInterstitial;
		public static event Func<CBLocation, bool> shouldDisplayInterstitial;
		public static event Action<CBLocation> didDisplayInterstitial;

		public static event Action<CBLocation, CBImpressionError> didFailToLoadMoreApps;
		public static event Action<CBLocation> didDismissMoreApps;
		public static event Action<CBLocation> didCloseMoreApps;
		public static event Action<CBLocation> didClickMoreApps;
		public static event Action<CBLocation> didCacheMoreApps;
		public static event Func<CBLocation, bool> shouldDisplayMoreApps;
		public static event Action<CBLocation> didDisplayMoreApps;

		public static event Action<CBLocation, CBClickError> didFailToRecordClick;

		public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
		public static event Action<CBLocation> didDismissRewardedVideo;
		public static event Action<CBLocation> didCloseRewardedVideo;
		public static event Action<CBLocation> didClickRewardedVideo;
		public static event Action<CBLocation> didCacheRewardedVideo;
		public static event Func<CBLocation, bool> shouldDisplayRewardedVideo;
		public static event Action<CBLocation, int> didCompleteRewardedVideo;
		public static event Action<CBLocation> didDisplayRewardedVideo;

		public static event Action<CBLocation> didCacheInPlay;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInPlay;

		public static event Action didPauseClickForConfirmation;
		public static event Action<CBLocation> willDisplayVideo;

		public static void cacheInterstitial(CBLocation location)
		{
			Debug.Log("[Chartboost] cacheInterstitial " + location);
			didCacheInterstitial?.Invoke(location);
		}

		public static void showInterstitial(CBLocation location)
		{
			Debug.Log("[Chartboost] showInterstitial " + location);
			if (shouldDisplayInterstitial != null && !shouldDisplayInterstitial(location))
			{
				return;
			}
			// Display, close and dismiss all fire at once and in this order here, so no ad stays
			// open. The SDK raises close and dismiss only when the user leaves a shown ad.
			didDisplayInterstitial?.Invoke(location);
			didCloseInterstitial?.Invoke(location);
			didDismissInterstitial?.Invoke(location);
		}
	}
}
