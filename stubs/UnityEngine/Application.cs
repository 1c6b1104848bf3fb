// Stand-in for Unity's Application: an opened URL is printed.
namespace UnityEngine
{
	public static class Application
	{
		public static void OpenURL(string url)
		{
			FrameLoop.Print("url", url);
		}
	}
}
