// Stand-in for Unity's Texture: a blank placeholder.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
