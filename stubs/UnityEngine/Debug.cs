// Stand-in for Unity's Debug: a log line is printed.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			FrameLoop.Print("log", message.ToString());
		}
	}
}
