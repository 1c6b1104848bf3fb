// Stand-in for the Heyzap SDK's HeyzapAds (Heyzap): starting it makes its ads ready.
namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start(string publisherId, int options)
		{
			AdNetworks.Ready("Heyzap", "Start " + publisherId);
		}
	}
}
