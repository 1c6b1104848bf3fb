// Stand-in for Unity's Collider: what a trigger contact hands to OnTriggerEnter and OnTriggerExit.
namespace UnityEngine
{
	public class Collider : Component
	{
	}
}
