/*
 * Starts Heyzap with the publisher ID from AdsNetworkIDs and registers logging listeners for
 * network callbacks and for interstitial, video and incentivized ad states, then fetches a first
 * interstitial. The other static methods fetch or show each ad type. The video and incentivized
 * show methods check availability first, while the interstitial show does not.
 */
using UnityEngine;
using System;

using Heyzap;
public class AdNetwork_Heyzap : MonoBehaviour {
	private static HeyzapAds.NetworkCallbackListener networkCallBackListner;
	private static HZInterstitialAd.AdDisplayListener hzListener;
	private static HZVideoAd.AdDisplayListener hzVedioDidfinish;
	private static HZIncentivizedAd.AdDisplayListener hzIncentiveDidFinish;
	

	public static void initializeHeyzap()
	{


		HeyzapAds.NetworkCallbackListener networkListener = new HeyzapAds.NetworkCallbackListener((network, callback) => {
			// Registered before HeyzapAds.Start, so callbacks raised during startup are already
			// logged.
			print("FenvoLio Heyzap: [" + network + "]: " + callback);
		});
		HeyzapAds.SetNetworkCallbackListener(networkListener);
		HeyzapAds.Start(AdsNetworkIDs.HEYZAP_PUBLISHER_ID, HeyzapAds.FLAG_NO_OPTIONS);

		
	
		// state is compared against fixed strings, and each match only prints a label; a state
		// matching none of them is seen only through the general line above.
		HZInterstitialAd.SetDisplayListener(new HZInterstitialAd.AdDisplayListener((state, tag) => {
			print("FenvoLio Heyzap: INTERSTITIAL: " + state + " Tag : " + tag);
			
			if(state.Equals("show"))
			{
				print("FenvoLio In Show");
			}
			if(state.Equals("hide"))
			{
				print("FenvoLio In Hide");
			}
			if(state.Equals("click"))
			{
				print("FenvoLio In Click");
			}
			if(state.Equals("failed"))
			{
				print("FenvoLio In Failed");
			}
			if(state.Equals("available"))
			{
				print("FenvoLio In Available");
			}
			if(state.Equals("fetch_failed"))
			{
				print("FenvoLio In Fetched Failed");
			}
			if(state.Equals("audio_starting"))
			{
				print("FenvoLio In Audio Starting");
			}
			if(state.Equals("audio_finished"))
			{
				print("FenvoLio In Audio Finishied");
			}
		}));
	
		HZVideoAd.SetDisplayListener(new HZVideoAd.AdDisplayListener((state, tag) => {
			// Video states are logged with the same INTERSTITIAL prefix, and no state is checked.
			print("Heyzap: INTERSTITIAL: " + state + " Tag : " + tag);
					
		}));
	
		HZIncentivizedAd.SetDisplayListener (new HZIncentivizedAd.AdDisplayListener ((state, tag) => {
			print ("Heyzap: INTERSTITIAL: " + state + " Tag : " + tag);
			if (state.Equals ("incentivized_result_complete")) {
			
		
			}
			if(state.Equals("incentivized_result_incomplete"))
			{
				print ("FenvoLio In Incentivized Result Incomplete");
			}
		}));


		// Fetching once at startup lets an interstitial be ready before the first
		// heyzapShowInterstitial call.
		HZInterstitialAd.Fetch();

	}
	public static void heyzapFetchInterstitial()
	{
		
		HZInterstitialAd.Fetch();
		
	}
	public static void heyzapShowInterstitial()
	{

		HZInterstitialAd.Show();

	}
	
	public static void heyzapFetchVedio()
	{
		
		HZVideoAd.Fetch();
		
	}
	
	public static void heyzapShowVedio()
	{
		

		// Does nothing when no video has been fetched, so heyzapFetchVedio has to run first.
		if(HZVideoAd.IsAvailable())
		{
			HZVideoAd.Show();
		}
		
	}
	
	public static void heyzapFetchIncentivized()
	{
		
		HZIncentivizedAd.Fetch();
	}
	
	public static void heyzapShowIncentivized()
	{
	
		// Same guard as the video show: heyzapFetchIncentivized must have made an ad available.
		if(HZIncentivizedAd.IsAvailable())
		{	
			HZIncentivizedAd.Show();
		}
	}
	
}
