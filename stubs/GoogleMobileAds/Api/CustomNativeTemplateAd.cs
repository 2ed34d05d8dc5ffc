// Stands in for the Google Mobile Ads custom template ad that CustomNativeEventArgs names. The ad
// service is not rebuilt, and nothing in the game makes one.
namespace GoogleMobileAds.Api
{
    public class CustomNativeTemplateAd
    {
    }
}
