// Stand-in for the Heyzap SDK's interstitial ads.
namespace Heyzap
{
	public static class HZInterstitialAd
	{
		public static void Fetch()
		{
			AdNetworks.Ready("Heyzap", "interstitial Fetch");
		}

		public static void Show()
		{
			AdNetworks.Show("Heyzap", "interstitial Show");
		}
	}
}
