/*
 * Wraps Google Mobile Ads banner and interstitial calls in static methods, with one BannerView and
 * one InterstitialAd kept in static fields that every caller shares. A load method builds the ad
 * object from the unit ID in AdsNetworkIDs, attaches logging handlers and starts a request. Show,
 * hide, destroy and the loaded check act on whatever object the latest load created. A load must
 * therefore come before any other call on the same ad, because each field is assigned only inside
 * its request method.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;

public class AdNetwork_Admob : MonoBehaviour {

	/// <summary>
	/// Assigned only by RequestBanner, so each load replaces the stored banner with a new object;
	/// nothing here destroys the previous one first.
	/// </summary>
	public static BannerView bannerView;
	public static InterstitialAd interstitial;

	public static void admobLoadBanner()
	{
		RequestBanner();
	}
	public static void admobShowBanner()
	{
		bannerView.Show();
	}
	public static void admobHideBanner()
	{
		bannerView.Hide();
	}
	public static void admobDestroyBanner()
	{
		bannerView.Destroy();
	}

	public static void admobLoadInterstitial()
	{
		RequestInterstitial();
	}
	public static void admobShowInterstitial()
	{
		ShowInterstitial();
	}





	private static void RequestBanner()
	{
		string BannerUnitId = AdsNetworkIDs.ADMOB_BANNER_ID;
		// A fresh SmartBanner pinned to the top of the screen is built on every call, and its
		// handlers are attached before LoadAd so they are in place when the request result comes
		// back.
		bannerView = new BannerView(BannerUnitId, AdSize.SmartBanner, AdPosition.Top);
		
		bannerView.OnAdLoaded += HandleAdLoaded;
		bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
		bannerView.OnAdOpening += HandleAdOpened;
		bannerView.OnAdClosed += HandleAdClosed;
		bannerView.OnAdLeavingApplication += HandleAdLeftApplication;
		bannerView.LoadAd(createAdRequest());
	}

	private static void RequestInterstitial()
	{
		string InterstitialUnitId = AdsNetworkIDs.ADMOB_INTERSTITIAL_ID;
		// Same pattern as the banner: a new instance per load, handlers first, then the request.
		interstitial = new InterstitialAd(InterstitialUnitId);
		
		interstitial.OnAdLoaded += HandleInterstitialLoaded;
		interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.OnAdOpening += HandleInterstitialOpened;
		interstitial.OnAdClosed += HandleInterstitialClosed;
		interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
		interstitial.LoadAd(createAdRequest());
	}
	/// <summary>
	/// Builds a request with no extra options, and both ad types use it.
	/// </summary>
	private static AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
				.Build();
	}
	public static bool isInterstitialLoaded()
	{
		// Reflects the current interstitial object's own state, so this stays false while a
		// request is still pending or after a failed load.
		if(interstitial.IsLoaded()) 
		{
			return true;
		}
		return false;
	}
	private static void ShowInterstitial()
	{
		// If the ad is not loaded yet, this only logs and starts no new request, so the caller has
		// to call admobLoadInterstitial again.
		if (interstitial.IsLoaded()) 
		{
			interstitial.Show();
		} 
		else 
		{
			print("FenvoLio Interstitial is not ready yet.");
		}
	}



	public static void HandleAdLoaded(object sender, EventArgs args)
	{
		print("FenvoLio HandleAdLoaded event received.");
	}
	
	public static void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		// args.Message carries the SDK's failure text for the banner request.
		print("FenvoLio HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	public static void HandleAdOpened(object sender, EventArgs args)
	{
		print("FenvoLio HandleAdOpened event received");
	}
	
	public static void HandleAdClosing(object sender, EventArgs args)
	{
		print("FenvoLio HandleAdClosing event received");
	}
	
	public static void HandleAdClosed(object sender, EventArgs args)
	{
		print("FenvoLio HandleAdClosed event received");
	}
	
	public static void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print("FenvoLio HandleAdLeftApplication event received");
	}



	public static void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("FenvoLio HandleInterstitialLoaded event received.");
	}
	
	public static void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("FenvoLio HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	public static void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print("FenvoLio HandleInterstitialOpened event received");
	}
	
	public static void HandleInterstitialClosing(object sender, EventArgs args)
	{
		print("FenvoLio HandleInterstitialClosing event received");
	}
	
	public static void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print("FenvoLio FenvoLio HandleInterstitialClosed event received");
	}
	
	public static void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("FenvoLio HandleInterstitialLeftApplication event received");
	}


}
