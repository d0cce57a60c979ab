// Stand-ins for the two ad SDKs: they record that an ad would be shown and show none.
using UnityEngine;

public class AdsManager {

	public static readonly AdsManager Instance = new AdsManager ();

	public void ShowInterstitial () {
		Engine.Events.Add ("ad shown: interstitial");
	}
}

namespace StartApp {

	public static class StartAppWrapper {

		public static void loadAd () {
			Engine.Events.Add ("ad loaded: StartApp");
		}

		/// <summary>No ad takes the back press, so the caller handles it.</summary>
		public static bool onBackPressed (string gameObjectName) {
			return false;
		}
	}
}
