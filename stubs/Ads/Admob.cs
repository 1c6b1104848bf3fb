// Stand-in for the AdMob plug-in (admob): banners are kept by name; no rewarded video is ever loaded.
using System.Collections.Generic;

namespace admob
{
	public class Admob
	{
		internal static Admob instance;
		readonly Dictionary<string, string> banners = new Dictionary<string, string>();

		public static Admob Instance()
		{
			return instance ??= new Admob();
		}

		public void initAdmob(string bannerID, string interstitialID)
		{
			AdNetworks.Ready("AdMob", "initAdmob " + bannerID + " " + interstitialID);
		}

		public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
		{
			banners[instanceName] = size + " at " + position;
			AdNetworks.Call("AdMob", "banner " + instanceName + ": " + banners[instanceName]);
		}

		public void removeBanner(string instanceName)
		{
			if (banners.Remove(instanceName))
				AdNetworks.Call("AdMob", "banner " + instanceName + " removed");
		}

		public void loadInterstitial()
		{
			AdNetworks.Ready("AdMob", "loadInterstitial");
		}

		public bool isInterstitialReady()
		{
			return AdNetworks.IsReady("AdMob");
		}

		/// <summary>
		/// Showing leaves the interstitial ready in this stub, while a real AdMob interstitial is
		/// used up once shown and must be loaded again.
		/// </summary>
		public void showInterstitial()
		{
			AdNetworks.Show("AdMob", "showInterstitial");
		}

		public bool isRewardedVideoReady()
		{
			return false;
		}

		public void showRewardedVideo()
		{
			AdNetworks.Call("AdMob", "showRewardedVideo: not ready");
		}
	}
}
