// Stand-in for the Heyzap SDK's rewarded ads: the listener hears "available" on a fetch and
// "incentivized_result_complete" when an ad is shown.
namespace Heyzap
{
	public static class HZIncentivizedAd
	{
		public delegate void AdDisplayListener(string state, string tag);

		internal static AdDisplayListener listener;

		public static bool IsAvailable()
		{
			return AdNetworks.IsReady("Heyzap");
		}

		public static void SetDisplayListener(AdDisplayListener displayListener)
		{
			listener = displayListener;
		}

		public static void Fetch()
		{
			AdNetworks.Ready("Heyzap", "incentivized Fetch");
			listener?.Invoke("available", "default");
		}

		public static void Show()
		{
			if (AdNetworks.Show("Heyzap", "incentivized Show"))
				listener?.Invoke("incentivized_result_complete", "default");
		}
	}
}
