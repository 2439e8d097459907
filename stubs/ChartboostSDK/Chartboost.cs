// Stand-in for the Chartboost ad plug-in: caches and shows an interstitial, printing what the ad
// would do.
using System;

namespace ChartboostSDK {

	public class CBLocation {
		public static readonly CBLocation Default=new CBLocation("Default");
		readonly string name;

		CBLocation(string name) {
			this.name=name;
		}

		public override string ToString() {
			return name;
		}
	}

	public static class Chartboost {
		public static void cacheInterstitial(CBLocation location) {
			Console.WriteLine("ads: chartboost interstitial cached at "+location);
		}

		public static void showInterstitial(CBLocation location) {
			Console.WriteLine("ads: chartboost interstitial shown at "+location);
		}
	}
}
