/*
 * Static entry points for the ad networks. loadNetworks initializes Chartboost, Heyzap, Leadbolt
 * and StartApp and requests the Admob and Chartboost interstitials, and the other methods load or
 * show one network's interstitial. Only the Admob calls test the interstitial field for null; the
 * Chartboost ones pass straight through.
 */
using UnityEngine;

public class AdsManager : MonoBehaviour {

	public static void loadNetworks()
	{
		AdNetwork_Admob.admobLoadInterstitial();
		AdNetwork_Chartboost.initializeChartboost();
		AdNetwork_Chartboost.chartboostLoadInterstitial();
		AdNetwork_Heyzap.initializeHeyzap();
		AdNetwork_Leadbolt.initializeLeadbolt();
		AdNetwork_StartApp.initializeStartApp();
	}

	// The Admob interstitial exists only once it has been asked for, which the splash does.
	public static bool isAdmobInterstitialLoaded()
	{
		return AdNetwork_Admob.interstitial != null && AdNetwork_Admob.isInterstitialLoaded();
	}
	public static void loadAdmobIntrestitial()
	{
		AdNetwork_Admob.admobLoadInterstitial();
	}
	public static void showAdmobIntrestitial()
	{
		if(AdNetwork_Admob.interstitial != null)
		{
			AdNetwork_Admob.admobShowInterstitial();
		}
	}

	public static void loadChartboostIntrestitial()
	{
		AdNetwork_Chartboost.chartboostLoadInterstitial();
	}
	public static void showChartboostIntrestitial()
	{
		AdNetwork_Chartboost.chartboostShowInterstitial();
	}

}
