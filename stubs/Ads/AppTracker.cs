// Stand-in for the Leadbolt AppTracker SDK (AppTrackerUnitySDK): no network; caching a
// placement succeeds at once and loading a cached one opens and closes it; each call is logged.
using System;
using UnityEngine;

namespace AppTrackerUnitySDK
{
	public static class AppTrackerAndroid
	{
		public static event Action<string> onModuleLoadedEvent;
		public static event Action<string> onModuleClosedEvent;
		public static event Action<string, string, bool> onModuleFailedEvent;
		public static event Action<string> onModuleCachedEvent;
		public static event Action<bool> onMediaFinishedEvent;

		static string cachedPlacement;

		public static void startSession(string apiKey) => Debug.Log("[Leadbolt] startSession " + apiKey);

		public static void loadModuleToCache(string placement)
		{
			Debug.Log("[Leadbolt] loadModuleToCache " + placement);
			cachedPlacement = placement;
			onModuleCachedEvent?.Invoke(placement);
		}

		public static bool isAdReady(string placement) => cachedPlacement == placement;

		public static void loadModule(string placement)
		{
			Debug.Log("[Leadbolt] loadModule " + placement);
			cachedPlacement = null;
			onModuleLoadedEvent?.Invoke(placement);
			onModuleClosedEvent?.Invoke(placement);
		}
	}
}
