// Stand-in for Unity's WaitForSecondsRealtime: a coroutine yielding it resumes after that much real time.
namespace UnityEngine
{
	public class WaitForSecondsRealtime
	{
		public float waitTime { get; set; }

		public WaitForSecondsRealtime(float time)
		{
			waitTime = time;
		}
	}
}
