/*
 * Drives Leadbolt's Android AppTracker SDK for a single placement named "inapp". Initialization
 * starts a session with the key from AdsNetworkIDs, attaches logging handlers and caches that
 * placement. Showing displays it only once the SDK reports it ready.
 */
using UnityEngine;
using AppTrackerUnitySDK;

public class AdNetwork_Leadbolt : MonoBehaviour {



	public static void initializeLeadbolt()
	{
		print ("leadbolt: i am initializing leadbolt");
		AppTrackerUnitySDK.AppTrackerAndroid.startSession (AdsNetworkIDs.LEADBOLT_API_KEY);
		
		// Each call to initializeLeadbolt adds these handlers again, so calling it more than once
		// would log every event once per call.
		AppTrackerUnitySDK.AppTrackerAndroid.onModuleLoadedEvent += onModuleLoadedEvent;
		AppTrackerUnitySDK.AppTrackerAndroid.onModuleClosedEvent += onModuleClosedEvent;
		AppTrackerUnitySDK.AppTrackerAndroid.onModuleFailedEvent += onModuleFailedEvent;
		AppTrackerUnitySDK.AppTrackerAndroid.onModuleCachedEvent += onModuleCachedEvent;
		AppTrackerUnitySDK.AppTrackerAndroid.onMediaFinishedEvent += onMediaFinishedEvent;
		
		
		
		leadboltLoadInterstitial ();
	}
	public static void leadboltLoadInterstitial()
	{
		print ("leadbolt: i am loading leadbolt");
		// Caches the placement without showing it; leadboltShowInterstitial later displays this
		// cached module.
		AppTrackerUnitySDK.AppTrackerAndroid.loadModuleToCache ("inapp");
		
		
	}
	public static void leadboltShowInterstitial()
	{
		// When the placement is not ready, nothing is shown and no new caching starts here.
		if(AppTrackerUnitySDK.AppTrackerAndroid.isAdReady("inapp")) {
			print ("leadbolt: i am showing leadbolt");
			AppTrackerUnitySDK.AppTrackerAndroid.loadModule ("inapp");
		}
		
		
	}
	private static void onModuleClosedEvent(string placement) {
		print ("FenvoLio onModuleClosed:" + placement);
	}
	
	private static void onModuleFailedEvent(string placement, string error, bool cached)	{
		// cached tells whether the failure happened while caching; it is only logged.
		print ("FenvoLio onModuleFailed:" + placement + ":" + error + ":" + cached);
	}
	
	private static void onModuleLoadedEvent(string placement)	
	{
		print ("FenvoLio onModuleLoaded:" + placement);
	}
	
	private static void onModuleCachedEvent(string placement)	{
		print ("FenvoLio onModuleCached:" + placement);
	}
	
	private static void onModuleClickedEvent(string placement)	
	{
		print ("FenvoLio onModuleClicked:" + placement);
	}
	
	private static void onMediaFinishedEvent(bool viewCompleted) {
		// viewCompleted is only logged and is not used to grant anything.
		print ("FenvoLio onMediaFinished:" + viewCompleted);
	}
	
	
}
