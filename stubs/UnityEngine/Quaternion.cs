// Stand-in for Unity's Quaternion: a rotation that is only copied.
namespace UnityEngine
{
	public struct Quaternion
	{
		public float x, y, z, w;
	}
}
