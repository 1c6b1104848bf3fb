// Stand-in for Unity's Sprite: a blank placeholder.
namespace UnityEngine
{
	public class Sprite : Object
	{
	}
}
