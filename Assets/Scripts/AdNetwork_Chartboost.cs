/*
 * Connects Chartboost's static SDK events to log output and exposes static methods that cache and
 * show an interstitial at the default location. Loading and showing are static and need no
 * instance. The event handlers are instance methods, attached in OnEnable and removed in
 * OnDisable, so callbacks are logged only while a component of this type is enabled in a scene.
 * The handlers cover interstitials, More Apps, rewarded video, InPlay, click errors and two iOS
 * callbacks. Most of them only print, while the three shouldDisplay handlers also return an answer
 * to the SDK.
 */
using UnityEngine;
using System;

public class AdNetwork_Chartboost : MonoBehaviour {

	void OnEnable ()
	{
		// Each enable adds the full handler set once, and the matching OnDisable removes that same
		// set, so re-enabling the component does not stack duplicate handlers.
		SetupDelegates();
	}
	public static void initializeChartboost()
	{
	}
	public static void chartboostLoadInterstitial()
	{
		// Caches at CBLocation.Default, the same location chartboostShowInterstitial uses, so the
		// show call looks for the ad this call cached.
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		Debug.Log("Chartboost: i am in loading");
	}
	public static void chartboostShowInterstitial()
	{
		// The log line prints whether or not an ad was actually cached and displayed.
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
		Debug.Log("Chartboost: i am in showing");
	}


	/// <summary>
	/// Binding instance methods here makes the static SDK events hold a reference to this component
	/// until OnDisable takes them off.
	/// </summary>
	private void SetupDelegates()
	{
		// Listen to all impression-related events
		ChartboostSDK.Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
		ChartboostSDK.Chartboost.didDismissInterstitial += didDismissInterstitial;
		ChartboostSDK.Chartboost.didCloseInterstitial += didCloseInterstitial;
		ChartboostSDK.Chartboost.didClickInterstitial += didClickInterstitial;
		ChartboostSDK.Chartboost.didCacheInterstitial += didCacheInterstitial;
		ChartboostSDK.Chartboost.shouldDisplayInterstitial += shouldDisplayInterstitial;
		ChartboostSDK.Chartboost.didDisplayInterstitial += didDisplayInterstitial;
		
		// More Apps handlers follow the same order as the interstitial group: fail, dismiss,
		// close, click, cache, shouldDisplay, display.
		ChartboostSDK.Chartboost.didFailToLoadMoreApps += didFailToLoadMoreApps;
		ChartboostSDK.Chartboost.didDismissMoreApps += didDismissMoreApps;
		ChartboostSDK.Chartboost.didCloseMoreApps += didCloseMoreApps;
		ChartboostSDK.Chartboost.didClickMoreApps += didClickMoreApps;
		ChartboostSDK.Chartboost.didCacheMoreApps += didCacheMoreApps;
		ChartboostSDK.Chartboost.shouldDisplayMoreApps += shouldDisplayMoreApps;
		ChartboostSDK.Chartboost.didDisplayMoreApps += didDisplayMoreApps;
		
		ChartboostSDK.Chartboost.didFailToRecordClick += didFailToRecordClick;
		
		// The rewarded video group adds didCompleteRewardedVideo, which is the only handler here
		// that receives a reward amount.
		ChartboostSDK.Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
		ChartboostSDK.Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
		ChartboostSDK.Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
		ChartboostSDK.Chartboost.didClickRewardedVideo += didClickRewardedVideo;
		ChartboostSDK.Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
		ChartboostSDK.Chartboost.shouldDisplayRewardedVideo += shouldDisplayRewardedVideo;
		ChartboostSDK.Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
		ChartboostSDK.Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;
		
		ChartboostSDK.Chartboost.didCacheInPlay += didCacheInPlay;
		ChartboostSDK.Chartboost.didFailToLoadInPlay += didFailToLoadInPlay;
		
		// These two are the callbacks grouped below as iOS-specific; both only log.
		ChartboostSDK.Chartboost.didPauseClickForConfirmation += didPauseClickForConfirmation;
		ChartboostSDK.Chartboost.willDisplayVideo += willDisplayVideo;
	}
	
	void OnDisable ()
	{
		// This list has to mirror SetupDelegates exactly, because any handler added there and not
		// removed here would keep pointing at a disabled or destroyed component.
		ChartboostSDK.Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
		ChartboostSDK.Chartboost.didDismissInterstitial -= didDismissInterstitial;
		ChartboostSDK.Chartboost.didCloseInterstitial -= didCloseInterstitial;
		ChartboostSDK.Chartboost.didClickInterstitial -= didClickInterstitial;
		ChartboostSDK.Chartboost.didCacheInterstitial -= didCacheInterstitial;
		ChartboostSDK.Chartboost.shouldDisplayInterstitial -= shouldDisplayInterstitial;
		ChartboostSDK.Chartboost.didDisplayInterstitial -= didDisplayInterstitial;
		
		ChartboostSDK.Chartboost.didFailToLoadMoreApps -= didFailToLoadMoreApps;
		ChartboostSDK.Chartboost.didDismissMoreApps -= didDismissMoreApps;
		ChartboostSDK.Chartboost.didCloseMoreApps -= didCloseMoreApps;
		ChartboostSDK.Chartboost.didClickMoreApps -= didClickMoreApps;
		ChartboostSDK.Chartboost.didCacheMoreApps -= didCacheMoreApps;
		ChartboostSDK.Chartboost.shouldDisplayMoreApps -= shouldDisplayMoreApps;
		ChartboostSDK.Chartboost.didDisplayMoreApps -= didDisplayMoreApps;
		
		ChartboostSDK.Chartboost.didFailToRecordClick -= didFailToRecordClick;
		
		ChartboostSDK.Chartboost.didFailToLoadRewardedVideo -= didFailToLoadRewardedVideo;
		ChartboostSDK.Chartboost.didDismissRewardedVideo -= didDismissRewardedVideo;
		ChartboostSDK.Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
		ChartboostSDK.Chartboost.didClickRewardedVideo -= didClickRewardedVideo;
		ChartboostSDK.Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
		ChartboostSDK.Chartboost.shouldDisplayRewardedVideo -= shouldDisplayRewardedVideo;
		ChartboostSDK.Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
		ChartboostSDK.Chartboost.didDisplayRewardedVideo -= didDisplayRewardedVideo;
		
		ChartboostSDK.Chartboost.didCacheInPlay -= didCacheInPlay;
		ChartboostSDK.Chartboost.didFailToLoadInPlay -= didFailToLoadInPlay;
		
		ChartboostSDK.Chartboost.didPauseClickForConfirmation -= didPauseClickForConfirmation;
		ChartboostSDK.Chartboost.willDisplayVideo -= willDisplayVideo;
	}

	// impressions error

	private void didFailToLoadInterstitial(ChartboostSDK.CBLocation location, ChartboostSDK.CBImpressionError error)
	{
		// The error is printed before the location, the reverse of the parameter order.
		print(String.Format("FenvoLio didFailToLoadInterstitial: {0} at location {1}", error, location));
	}
	
	private void didDismissInterstitial(ChartboostSDK.CBLocation location)
	{
		print("FenvoLio didDismissInterstitial: " + location);
	}
	
	private void didCloseInterstitial(ChartboostSDK.CBLocation location)
	{
		print("FenvoLio didCloseInterstitial: " + location);
	}
	
	private void didClickInterstitial(ChartboostSDK.CBLocation location)
	{
		print("FenvoLio didClickInterstitial: " + location);
	}
	
	private void didCacheInterstitial(ChartboostSDK.CBLocation location)
	{
		print("FenvoLio didCacheInterstitial: " + location);
	}
	
	private bool shouldDisplayInterstitial(ChartboostSDK.CBLocation location)
	{
		// Answers false for every interstitial location, logs that answer, and hands the same
		// value back to the SDK.
		bool val = false;
		print ("FenvoLio shouldDisplayInterstitial @" + location + " : " + val);
		return val;
	}
	
	private void didDisplayInterstitial(ChartboostSDK.CBLocation location)
	{
		print("FenvoLio didDisplayInterstitial: " + location);
	}



	// more apps
	
	private void didFailToLoadMoreApps(ChartboostSDK.CBLocation location, ChartboostSDK.CBImpressionError error)
	{
		// Same error-then-location format as the interstitial failure handler.
		print(String.Format("FenvoLio didFailToLoadMoreApps: {0} at location: {1}", error, location));
	}
	
	private void didDismissMoreApps(ChartboostSDK.CBLocation location)
	{
		print(String.Format("FenvoLio didDismissMoreApps at location: {0}", location));
	}
	
	private void didCloseMoreApps(ChartboostSDK.CBLocation location)
	{
		print(String.Format("FenvoLio didCloseMoreApps at location: {0}", location));
	}
	
	private void didClickMoreApps(ChartboostSDK.CBLocation location)
	{
		print(String.Format("FenvoLio didClickMoreApps at location: {0}", location));
	}
	
	private void didCacheMoreApps(ChartboostSDK.CBLocation location)
	{
		print(String.Format("FenvoLio didCacheMoreApps at location: {0}", location));
	}
	
	private bool shouldDisplayMoreApps(ChartboostSDK.CBLocation location)
	{
		// Like shouldDisplayInterstitial, this answers false for every location and returns the
		// logged value to the SDK.
		bool val = false;
		print(String.Format("FenvoLio shouldDisplayMoreApps at locatio\tn: {0}: {1}", location, val));
		
		return val;
	}
	
	private void didDisplayMoreApps(ChartboostSDK.CBLocation location)
	{
		print("FenvoLio didDisplayMoreApps: " + location);
	}



	// Click error

	private void didFailToRecordClick(ChartboostSDK.CBLocation location, ChartboostSDK.CBClickError error)
	{
		// Click failures come with a CBClickError rather than the CBImpressionError used by the
		// load failures.
		print(String.Format("FenvoLio didFailToRecordClick: {0} at location: {1}", error, location));
	}


	// rewarded video

	private void didFailToLoadRewardedVideo(ChartboostSDK.CBLocation location, ChartboostSDK.CBImpressionError error)
	{
		print(String.Format("FenvoLio didFailToLoadRewardedVideo: {0} at location {1}", error, location ));
	}
	
	private void didDismissRewardedVideo(ChartboostSDK.CBLocation location)
	{
		print("FenvoLio didDismissRewardedVideo: " + location );
	}
	
	private void didCloseRewardedVideo(ChartboostSDK.CBLocation location)
	{
		print("FenvoLio didCloseRewardedVideo: " + location );
	}
	
	private void didClickRewardedVideo(ChartboostSDK.CBLocation location)
	{
		print("FenvoLio didClickRewardedVideo: " + location );
	}
	
	private void didCacheRewardedVideo(ChartboostSDK.CBLocation location)
	{
		print("FenvoLio didCacheRewardedVideo: " + location );
	}
	
	private bool shouldDisplayRewardedVideo(ChartboostSDK.CBLocation location)
	{
		// Answers false for every rewarded video location, the same as the other two shouldDisplay
		// handlers.
		bool val = false;
		print ("FenvoLio shouldDisplayRewardedVideo @" + location + " : " + val);
		return val;
	}
	
	private void didCompleteRewardedVideo(ChartboostSDK.CBLocation location, int reward)
	{
		// The reward amount is only logged, and no game state is changed here.
		print(String.Format("FenvoLio didCompleteRewardedVideo: reward {0} at location {1}", reward, location ));
	}
	
	private void didDisplayRewardedVideo(ChartboostSDK.CBLocation location)
	{
		print("FenvoLio didDisplayRewardedVideo: " + location );
	}



	// InPlay

	private void didCacheInPlay(ChartboostSDK.CBLocation location)
	{
		// InPlay has just two handlers, for cache success and load failure.
		print("FenvoLio didCacheInPlay called: " + location);
	}
	
	private void didFailToLoadInPlay(ChartboostSDK.CBLocation location, ChartboostSDK.CBImpressionError error)
	{
		// Formats the error and the location in the same way as the other load-failure handlers.
		print(String.Format("FenvoLio didFailToLoadInPlay: {0} at location: {1}", error, location));
	}

	// iOS Required Callbacks
	
	private void didPauseClickForConfirmation()
	{
		// Takes no location argument, unlike every other handler in this class.
		print("FenvoLio didPauseClickForConfirmation called");
	}
	
	// iOS Extra Callbacks

	private void willDisplayVideo(ChartboostSDK.CBLocation location)
	{
		// Logs the location of the video about to be shown.
		print("FenvoLio willDisplayVideo: " + location);
	}



}
