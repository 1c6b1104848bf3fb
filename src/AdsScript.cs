using UnityEngine;
using StartApp;
using Heyzap;
using UnityEngine.Advertisements;

/// <summary>
/// Starts every ad network once at launch and shows interstitials through them. Each show call then
/// requests the next ad so the following call has one ready.
/// </summary>
public class AdsScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // The banner is placed at the bottom centre straight after AdMob starts, unless "Ads Off" is
        // set, and one interstitial is preloaded.
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        if (PlayerPrefs.GetInt("Ads Off") == 0)
        {
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
        admob.Admob.Instance().loadInterstitial();



        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

        // The Heyzap interstitial is fetched up front so the first Heyzap() call can show it.
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZInterstitialAd.Fetch();

        StartAppWrapper.init();
        StartAppWrapper.loadAd();

        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void AdmobInter()
    {
        admob.Admob.Instance().showInterstitial();
        admob.Admob.Instance().loadInterstitial();
    }

    public void Unity()
    {
        Advertisement.Show();
    }

    public void Heyzap()
    {
        HZInterstitialAd.Show();
    }

    public void StartApp()
    {
        StartAppWrapper.showAd();
        StartAppWrapper.loadAd();
    }

    public void Applovin()
    {
        AppLovin.ShowInterstitial();
        AppLovin.PreloadInterstitial();
    }
}
