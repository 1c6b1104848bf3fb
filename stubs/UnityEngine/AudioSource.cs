// Stand-in for Unity's AudioSource: a sound played is printed under its object's name.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool mute { get; set; }

		public void Play()
		{
			FrameLoop.Print("sound", gameObject.name);
		}
	}
}
