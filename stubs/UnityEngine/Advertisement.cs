// Stand-in for the Unity Ads plug-in: prints what the ad would do. IsReady is true once
// initialised; a test may clear isInitialized to reach the AdMob fallback.
using System;

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		public static bool isInitialized;

		public static bool isSupported {
			get { return true; }
		}

		public static void Initialize(string gameId) {
			isInitialized=true;
			Console.WriteLine("ads: unity ads initialised for "+gameId);
		}

		public static bool IsReady() {
			return isInitialized;
		}

		public static void Show() {
			Console.WriteLine("ads: unity ad shown");
		}
	}
}
