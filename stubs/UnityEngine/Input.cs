// Stand-in for Unity's Input: a key the example releases is up for one frame.
namespace UnityEngine
{
	public static class Input
	{
		public static bool GetKeyUp(KeyCode key)
		{
			return FrameLoop.keysUp.Contains(key);
		}
	}
}
