using UnityEngine;
using UnityEngine.Advertisements;
using Heyzap;
using admob;
using StartApp;

/// <summary>
/// Starts every ad network once; the first instance becomes the static reference and survives scene
/// loads, so later ones skip initialization.
/// </summary>
public class AdsInitializer : MonoBehaviour {

	[SerializeField] string BannerID;
	[SerializeField] string InterstitialID;

	[SerializeField] string UnityID;
	[SerializeField] string HeyzapID;

	public string Native_Large_ID;

	public static AdsInitializer instance;
	void Awake () {
		if(instance == null)
		{
			instance=this;
			DontDestroyOnLoad(gameObject);
			// The splash is requested before any network is initialized, so it shows at launch.
			StartApp.StartAppWrapper.showSplash();
			Advertisement.Initialize(UnityID);
			HeyzapAds.Start(HeyzapID, HeyzapAds.FLAG_NO_OPTIONS);
			// An interstitial is fetched right after start so one can be ready later.
			HZInterstitialAd.Fetch();

			Admob.Instance().initAdmob(BannerID,InterstitialID);
			StartAppWrapper.init();
			StartAppWrapper.loadAd();
		}
	}
	
}
