/*
 * Declares an interstitial backend: create it for a unit ID, load a request, check IsLoaded, then
 * show or destroy it.
 */
namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(Api.AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
