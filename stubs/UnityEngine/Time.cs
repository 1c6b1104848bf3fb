// Stand-in for Unity's Time: the frame loop sets deltaTime to its step times timeScale.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}
}
