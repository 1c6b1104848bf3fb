// Stand-in for Unity UI's Image: the sprite shown and how much of it is filled; nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite { get; set; }
		public float fillAmount { get; set; } = 1;

		public void SetNativeSize()
		{
		}
	}
}
