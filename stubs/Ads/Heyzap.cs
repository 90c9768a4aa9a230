// Stand-in for the Heyzap SDK (Heyzap): no network; a fetch makes the ad available at once and
// a show of an available ad reports "show" then "hide" to the display listener; each call is
// logged.
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public delegate void NetworkCallbackListener(string network, string callback);

		static NetworkCallbackListener networkListener;

		public static void SetNetworkCallbackListener(NetworkCallbackListener listener) => networkListener = listener;

		public static void Start(string publisherId, int options)
		{
			Debug.Log("[Heyzap] Start " + publisherId);
			networkListener?.Invoke("heyzap", "initialized");
		}
	}

	/// <summary>One kind of Heyzap ad; each kind keeps its own listener and availability.</summary>
	public class HZAdKind<TKind>
	{
		public delegate void AdDisplayListener(string state, string tag);

		static AdDisplayListener displayListener;
		static bool available;

		public static void SetDisplayListener(AdDisplayListener listener) => displayListener = listener;

		public static void Fetch()
		{
			Debug.Log("[Heyzap] " + typeof(TKind).Name + " Fetch");
			available = true;
			displayListener?.Invoke("available", "default");
		}

		public static bool IsAvailable() => available;

		public static void Show()
		{
			Debug.Log("[Heyzap] " + typeof(TKind).Name + " Show");
			if (!available)
			{
				displayListener?.Invoke("failed", "default");
				return;
			}
			available = false;
			displayListener?.Invoke("show", "default");
			displayListener?.Invoke("hide", "default");
		}
	}

	public class HZInterstitialAd : HZAdKind<HZInterstitialAd>
	{
	}

	public class HZVideoAd : HZAdKind<HZVideoAd>
	{
	}

	public class HZIncentivizedAd : HZAdKind<HZIncentivizedAd>
	{
	}
}
