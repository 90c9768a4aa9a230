/*
 * Wraps StartApp calls in static methods for interstitials, a rewarded video, a top banner, the
 * splash screen and the back-button exit flow. initializeStartApp must run first, because it
 * initializes the wrapper, registers the video listener and creates the shared listener objects
 * that later interstitial loads and shows pass to the SDK. Rewarded completion is tracked in a
 * static flag that is cleared before each show and set by the video callback.
 */
using UnityEngine;

using StartApp;
using StartAppWrapperiOS;
public class AdNetwork_StartApp : MonoBehaviour {
	/// <summary>
	/// Set to true only by VideoListenerImplementation and reset by startAppLRewarded, so it
	/// describes the most recent rewarded show.
	/// </summary>
	public static bool isVideoCompleted = false;
	private static STAInterstitialProperties adProp;
	private static AdEventListenerImplementation adeventListener;
	private static AdDisplayListenerImplementation addisplayListener;


	public static void initializeStartApp()
	{
		StartAppWrapper.init ();
		VideoListenerImplementation videoListenerObject = new VideoListenerImplementation ();
		StartAppWrapper.setVideoListener (videoListenerObject);

		// Kept in static fields so every load and show reuses the same instances; they stay null
		// until initializeStartApp runs.
		adeventListener = new AdEventListenerImplementation ();
		addisplayListener = new AdDisplayListenerImplementation ();

		startAppLoadInterstitial ();

	}
	public static void startAppLoadInterstitial()
	{
		StartAppWrapper.loadAd (adeventListener);
		
	}
	public static void startAppShowInterstitial()
	{
		StartAppWrapper.showAd (addisplayListener);		
	}


	
	public class VideoListenerImplementation : StartApp.StartAppWrapper.VideoListener
	{
		public void onVideoCompleted ()
		{
			// Writes the shared static flag that isStartAppRewardedCompleted reports.
			isVideoCompleted = true;
		}
	}
	


	public static void startAppLoadRewarded()
	{
		StartAppWrapper.loadAd (StartAppWrapper.AdMode.REWARDED_VIDEO);
	}
	public static void startAppLRewarded()
	{
		// Clearing the flag before showing keeps a completion from an earlier video from counting
		// for this one.
		isVideoCompleted = false;
		StartAppWrapper.showAd ();
	}
	public static bool isStartAppRewardedCompleted()
	{
		return isVideoCompleted;
	}
	public static void startAppLoadBanner()
	{
		// Load and show both add the same automatic banner at TOP, and hide and remove both take
		// it off.
		StartAppWrapper.addBanner (StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.TOP); 

	}
	public static void startAppShowBanner()
	{
		StartAppWrapper.addBanner (StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.TOP);
	}
	public static void startAppHideBanner()
	{
		StartAppWrapper.removeBanner (StartAppWrapper.BannerPosition.TOP);
	}
	public static void startAppRemoveBanner()
	{
		StartAppWrapper.removeBanner (StartAppWrapper.BannerPosition.TOP);
	}

	public static void startAppOnExit (string str)
	{

		// If the wrapper does not handle the back press itself, the app quits.
		if (!StartAppWrapper.onBackPressed (str)) 
		{
			Application.Quit();
		}
	}
	public static void startAppShowSplash()
	{
		StartAppWrapper.showSplash ();
	}
	public class AdEventListenerImplementation : StartApp.StartAppWrapper.AdEventListener
	{
		public void onReceiveAd ()
		{
			print ("FenvoLio OnReceivedAd");
		}
		
		public void onFailedToReceiveAd ()
		{
			print ("FenvoLio OnFailedToReceiveAd");
		}
	}

	
	public class AdDisplayListenerImplementation : StartApp.StartAppWrapper.AdDisplayListener
	{
		public void adHidden ()
		{
			print ("FenvoLio adHidden AdDisplay");
		}
		
		public void adDisplayed ()
		{
			print ("FenvoLio adDisplayed AdDisplay");
		}
		
		public void adClicked ()
		{
			print ("FenvoLio adClicked AdDisplay");
		}
	}
	private void didLoadAd ()
	{
		
		
	}
	
	private void failedLoadAd (string Error)
	{
		
	}
	
	private void didShowAd ()
	{
		
		
	}
	
	private void failedShowAd (string Error)
	{
		
	}
	
	private void didCloseAd ()
	{
		
		
	}
	
	private void didClickAd ()
	{
		
	}
}
