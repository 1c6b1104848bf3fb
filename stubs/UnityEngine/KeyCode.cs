// Stand-in for Unity's KeyCode: the keys the scripts read.
namespace UnityEngine
{
	public enum KeyCode
	{
		A,
		S
	}
}
