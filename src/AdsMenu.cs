using UnityEngine;
using admob;
public class AdsMenu : MonoBehaviour {


	void Start()
	{
		// After 6.2 seconds the top-center banner is swapped for a medium rectangle, unless
		// "Ads Off" is set.
		Invoke("RemoveMenuAds",6.2f);
	}
	void RemoveMenuAds()
	{
		if(PlayerPrefs.GetInt("Ads Off") == 0)
		{
			Admob.Instance().removeBanner("defaultBanner");
			Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_LEFT,0,"defaultBanner");
		}

	}
	/// <summary>
	/// Runs on every enable, so reopening the menu re-creates the top-center banner.
	/// </summary>
	void OnEnable () {
	
		if(PlayerPrefs.GetInt("Ads Off") == 0)
		{
			Admob.Instance().removeBanner("defaultBanner");
			Admob.Instance().showBannerRelative(AdSize.IABBanner, AdPosition.TOP_CENTER,0,"defaultBanner");
		}
	}
}
