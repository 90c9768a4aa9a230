// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no network; a video is ready as
// soon as the SDK is initialised, and showing it is written to the log.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isInitialized { get; private set; }

		public static void Initialize(string gameId)
		{
			Debug.Log("[Unity Ads] Initialize " + gameId);
			isInitialized = true;
		}

		public static bool IsReady() => isInitialized;

		public static void Show() => Debug.Log("[Unity Ads] Show video");
	}
}
