/*
 * Declares the hooks fired as an ad loads or fails, opens, closes and leaves the app.
 */
namespace GoogleMobileAds.Common
{
    internal interface IAdListener
    {
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);

        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
