// Stand-in for Unity's Renderer: the material it draws with; nothing is drawn.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material material { get; set; }
	}
}
