/*
 * Contract for a purchase that exposes its product id and records a resolution.
 */
namespace GoogleMobileAds.Api
{

	public interface ICustomInAppPurchase
	{
		string ProductId
		{
			get;
		}

		void RecordResolution(PurchaseResolutionType resolution);
	}
}  // namespace GoogleMobileAds.Api
