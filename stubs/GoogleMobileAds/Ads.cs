// Stand-in for the Google Mobile Ads (AdMob) plug-in: a banner and an interstitial that print what
// the ad would do. A request keeps whether it is tagged for child-directed treatment.
using System;

namespace GoogleMobileAds.Api {

	public class AdSize {
		public static readonly AdSize SmartBanner=new AdSize();
	}

	public class AdRequest {
		public bool TagForChildDirectedTreatment;

		public class Builder {
			readonly AdRequest request=new AdRequest();

			public Builder TagForChildDirectedTreatment(bool tag) {
				request.TagForChildDirectedTreatment=tag;
				return this;
			}

			public AdRequest Build() {
				return request;
			}
		}
	}

	public class BannerView {
		readonly string adUnitId;
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize size, AdPosition position) {
			this.adUnitId=adUnitId;
			this.position=position;
		}

		public void LoadAd(AdRequest request) {
			Console.WriteLine("ads: banner "+adUnitId+" loaded at "+position+(request.TagForChildDirectedTreatment ? ", child-directed" : ""));
		}

		public void Show() {
			Console.WriteLine("ads: banner shown");
		}

		public void Hide() {
			Console.WriteLine("ads: banner hidden");
		}
	}

	public class InterstitialAd {
		readonly string adUnitId;

		public InterstitialAd(string adUnitId) {
			this.adUnitId=adUnitId;
		}

		public void LoadAd(AdRequest request) {
			Console.WriteLine("ads: interstitial "+adUnitId+" loaded"+(request.TagForChildDirectedTreatment ? ", child-directed" : ""));
		}

		public void Show() {
			Console.WriteLine("ads: interstitial "+adUnitId+" shown");
		}
	}

	/// <summary>
	/// Named by ICustomInAppPurchase; nothing here resolves a purchase.
	/// </summary>
	public enum PurchaseResolutionType {
	}
}
