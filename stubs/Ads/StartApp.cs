// Stand-in for the StartApp SDK (StartApp, and StartAppWrapperiOS for its interstitial
// properties): no network; a load succeeds at once and a show of a loaded ad reports it
// displayed then hidden; each call is logged.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public interface VideoListener
		{
			void onVideoCompleted();
		}

		public interface AdEventListener
		{
			void onReceiveAd();
		}

		public interface AdDisplayListener
		{
			void adHidden();
			void adDisplayed();
		}

		public enum AdMode
		{
			REWARDED_VIDEO,
		}

		public enum BannerType
		{
			AUTOMATIC,
		}

		public enum BannerPosition
		{
			TOP,
		}

		static VideoListener videoListener;
		static bool adLoaded, videoLoaded;

		public static void init() => Debug.Log("[StartApp] init");

		public static void setVideoListener(VideoListener listener) => videoListener = listener;

		public static void loadAd(AdEventListener listener)
		{
			Debug.Log("[StartApp] loadAd");
			adLoaded = true;
			listener.onReceiveAd();
		}

		public static void loadAd(AdMode mode)
		{
			Debug.Log("[StartApp] loadAd " + mode);
			videoLoaded = true;
		}

		public static void showAd(AdDisplayListener listener)
		{
			Debug.Log("[StartApp] showAd");
			if (adLoaded)
			{
				adLoaded = false;
				listener.adDisplayed();
				listener.adHidden();
			}
		}

		/// <summary>Plays the loaded rewarded video to its end.</summary>
		public static void showAd()
		{
			Debug.Log("[StartApp] showAd video");
			if (videoLoaded)
			{
				videoLoaded = false;
				videoListener?.onVideoCompleted();
			}
		}

		public static void addBanner(BannerType type, BannerPosition position) => Debug.Log("[StartApp] addBanner " + type + " " + position);

		public static void removeBanner(BannerPosition position) => Debug.Log("[StartApp] removeBanner " + position);

		/// <summary>Shows a loaded ad on leaving and answers whether it did.</summary>
		public static bool onBackPressed(string gameName)
		{
			Debug.Log("[StartApp] onBackPressed " + gameName);
			bool shown = adLoaded;
			adLoaded = false;
			return shown;
		}

		public static void showSplash() => Debug.Log("[StartApp] showSplash");
	}
}

namespace StartAppWrapperiOS
{
	public class STAInterstitialProperties
	{
	}
}
