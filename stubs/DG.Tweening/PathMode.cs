// Stand-in for DOTween's PathMode.
namespace DG.Tweening
{
	public enum PathMode
	{
		Full3D
	}
}
