// Stand-in for Unity's Rigidbody: no physics runs.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool isKinematic { get; set; }
	}
}
