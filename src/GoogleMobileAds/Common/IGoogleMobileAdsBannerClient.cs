/*
 * Declares a banner backend: create it with a unit ID, size and position, then load, show, hide or
 * destroy it.
 */
namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, Api.AdSize adSize, Api.AdPosition position);

        void LoadAd(Api.AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
