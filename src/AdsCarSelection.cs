/*
 * Unless the stored "Ads Off" flag is nonzero, swaps the shared banner for a standard top-left
 * banner.
 */
using UnityEngine;
using admob;

public class AdsCarSelection : MonoBehaviour {


	void Start()
	{
		if(PlayerPrefs.GetInt("Ads Off") == 0)
		{
			Admob.Instance().removeBanner("defaultBanner");
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT,0,"defaultBanner");
		}
	}
}
