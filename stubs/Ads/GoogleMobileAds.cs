// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): no network; every request is
// filled at once, raising the callbacks the ad layer registered, and each call is logged.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdSize
	{
		SmartBanner,
	}

	public enum AdPosition
	{
		Top,
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; }
	}

	/// <summary>What banners and interstitials share: the ad unit, loading and the callbacks.</summary>
	public abstract class AdView
	{
		protected readonly string adUnitId;
		protected bool loaded;

		protected AdView(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		public void LoadAd(AdRequest request)
		{
			Debug.Log("[Admob] " + GetType().Name + " " + adUnitId + " LoadAd");
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		protected void Open()
		{
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}

	public class InterstitialAd : AdView
	{
		public InterstitialAd(string adUnitId) : base(adUnitId)
		{
		}

		public bool IsLoaded() => loaded;

		public void Show()
		{
			Debug.Log("[Admob] InterstitialAd " + adUnitId + " Show");
			loaded = false;
			Open();
		}
	}

	public class BannerView : AdView
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base(adUnitId)
		{
		}

		public void Show() => Debug.Log("[Admob] BannerView " + adUnitId + " Show");
		public void Hide() => Debug.Log("[Admob] BannerView " + adUnitId + " Hide");
		public void Destroy() => Debug.Log("[Admob] BannerView " + adUnitId + " Destroy");
	}
}
