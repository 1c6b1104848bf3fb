// Stand-in for the AppLovin SDK's AppLovin class.
public static class AppLovin
{
	public static void SetSdkKey(string sdkKey)
	{
		AdNetworks.Call("AppLovin", "SetSdkKey " + sdkKey);
	}

	public static void InitializeSdk()
	{
		AdNetworks.Ready("AppLovin", "InitializeSdk");
	}

	public static void PreloadInterstitial()
	{
		AdNetworks.Ready("AppLovin", "PreloadInterstitial");
	}

	public static void ShowInterstitial()
	{
		AdNetworks.Show("AppLovin", "ShowInterstitial");
	}
}
