// Stand-in for the ad plug-in and its service, which can't be had here: no network, no real ad, a line a show.
namespace GoogleMobileAds.Api
{
    public class AdRequest { }

    public class AdSize { }
}

namespace GoogleMobileAds
{
    public static class EasyGoogleMobileAds
    {
        static readonly InterstitialManager manager = new();

        public static InterstitialManager GetInterstitialManager() => manager;
    }

    public class InterstitialManager
    {
        readonly InterstitialClient client = new();

        public int Shown => client.shown;

        public void PrepareInterstitial(string adUnitId)
        {
            client.CreateInterstitialAd(adUnitId);
            client.LoadAd(new Api.AdRequest());
        }

        public void ShowInterstitial()
        {
            if (client.IsLoaded())
                client.ShowInterstitial();
        }
    }

    class InterstitialClient : Common.IGoogleMobileAdsInterstitialClient
    {
        string adUnitId;
        bool loaded;
        public int shown;

        public void CreateInterstitialAd(string adUnitId) => this.adUnitId = adUnitId;
        /// <summary>
        /// Marks the ad loaded at once and ignores the request; the real plug-in fetches an ad over
        /// the network and reports loading later.
        /// </summary>
        public void LoadAd(Api.AdRequest request) => loaded = true;
        public bool IsLoaded() => loaded;
        public void DestroyInterstitial() => loaded = false;

        public void ShowInterstitial()
        {
            System.Console.WriteLine("Interstitial shown: " + adUnitId);
            shown++;
            loaded = false;
        }
    }
}
