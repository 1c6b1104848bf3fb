// Stand-in for Unity's Camera: nothing is rendered.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public bool orthographic { get; set; }
	}
}
