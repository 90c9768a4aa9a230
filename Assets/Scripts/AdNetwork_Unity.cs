/*
 * Coroutine: initializes Unity Ads if needed, polls each frame until an ad is ready, then shows
 * it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class AdNetwork_Unity : MonoBehaviour {

	public static IEnumerator ShowUnityVideo()
	{
		if(!Advertisement.isInitialized)
		{
			Advertisement.Initialize(AdsNetworkIDs.UNITY_ADS_GAME_ID);
		}
		while(!Advertisement.IsReady())
		{
			yield return null;
		}
		Advertisement.Show();
	}

}
