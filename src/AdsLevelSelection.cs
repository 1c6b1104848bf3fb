/*
 * Unless the stored "Ads Off" flag is nonzero, redisplays the shared banner as a medium rectangle
 * at middle-left.
 */
using UnityEngine;
using admob;
public class AdsLevelSelection : MonoBehaviour {



	void Start () {
		if(PlayerPrefs.GetInt("Ads Off") == 0)
		{
			Admob.Instance().removeBanner("defaultBanner");
			Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.MIDDLE_LEFT,0,"defaultBanner");
		}
	}
	
}
