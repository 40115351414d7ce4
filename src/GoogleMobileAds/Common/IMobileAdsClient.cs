/*
 * Contract for a platform client that initializes mobile ads with an app id.
 */
using GoogleMobileAds.Api;
namespace GoogleMobileAds.Common
{
	public interface IMobileAdsClient
	{
		void Initialize(string appId);
	}
}
