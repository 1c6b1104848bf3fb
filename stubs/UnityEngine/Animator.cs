// Stand-in for Unity's Animator: a trigger set is printed with its object's name; nothing is animated.
namespace UnityEngine
{
	public class Animator : Behaviour
	{
		public void SetTrigger(string name)
		{
			FrameLoop.Print("animator", gameObject.name + " " + name);
		}
	}
}
