using UnityEngine;

// Placeholder ids: put the game's own account ids here before a release.
public class AdsNetworkIDs : MonoBehaviour {

	public const string ADMOB_BANNER_ID = "admob-banner-placeholder";
	public const string ADMOB_INTERSTITIAL_ID = "admob-interstitial-placeholder";
	public const string HEYZAP_PUBLISHER_ID = "heyzap-publisher-placeholder";
	public const string LEADBOLT_API_KEY = "leadbolt-api-key-placeholder";
	public const string UNITY_ADS_GAME_ID = "unity-ads-game-placeholder";

}
