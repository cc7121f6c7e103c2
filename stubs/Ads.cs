// Stand-ins for Unity Ads, AdMob and Chartboost, not the real ones: each logs its interstitial.
using UnityEngine;

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static bool ready;
		public static bool IsReady() => ready;
		public static void Show() => Debug.Log("Unity Ads interstitial");
	}
}

namespace ChartboostSDK {
	public static class CBLocation {
		public static string locationFromName(string name) => name;
	}

	public static class Chartboost {
		public static void showInterstitial(string location) => Debug.Log("Chartboost interstitial at " + location);
	}
}

public class AdmobAds : MonoBehaviour {
	public static bool available;
	public bool IsInterstitialAvailable() => available;
	public void ShowInterstitial() => Debug.Log("AdMob interstitial");
}
