// Stand-in for the Unity Ads SDK's Advertisement (UnityEngine.Advertisements): no ad is fetched; an ad
// shown answers result, Finished unless a test sets another.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static ShowResult result = ShowResult.Finished;

		public static void Initialize(string gameId)
		{
			AdNetworks.Ready("Unity Ads", "Initialize " + gameId);
		}

		public static bool IsReady(string placementId)
		{
			return AdNetworks.IsReady("Unity Ads");
		}

		public static void Show()
		{
			Show("video", new ShowOptions());
		}

		public static void Show(string placementId, ShowOptions options)
		{
			ShowResult answer = AdNetworks.Show("Unity Ads", "Show " + placementId) ? result : ShowResult.Failed;
			options.resultCallback?.Invoke(answer);
		}
	}
}
