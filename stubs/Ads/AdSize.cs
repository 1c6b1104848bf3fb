// Stand-in for the AdMob plug-in's banner sizes.
namespace admob
{
	public enum AdSize
	{
		Banner,
		IABBanner,
		MediumRectangle
	}
}
