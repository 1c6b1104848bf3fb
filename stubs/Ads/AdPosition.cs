// Stand-in for the AdMob plug-in's banner positions.
namespace admob
{
	public enum AdPosition
	{
		TOP_LEFT,
		TOP_CENTER,
		MIDDLE_LEFT,
		BOTTOM_CENTER
	}
}
