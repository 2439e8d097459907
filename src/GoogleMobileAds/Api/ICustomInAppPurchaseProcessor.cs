/*
 * Contract for a handler that is given a custom in-app purchase.
 */
namespace GoogleMobileAds.Api
{

	public interface ICustomInAppPurchaseProcessor
	{
		void ProcessInAppPurchase(ICustomInAppPurchase purchase);
	}
}  // namespace GoogleMobileAds.Api
