// Stand-in for the StartApp SDK's wrapper (StartApp).
namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void showSplash()
		{
			AdNetworks.Call("StartApp", "showSplash");
		}

		public static void init()
		{
			AdNetworks.Ready("StartApp", "init");
		}

		public static void loadAd()
		{
			AdNetworks.Ready("StartApp", "loadAd");
		}

		public static void showAd()
		{
			AdNetworks.Show("StartApp", "showAd");
		}
	}
}
