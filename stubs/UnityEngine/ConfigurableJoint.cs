// Stand-in for Unity's ConfigurableJoint: the body it is joined to and where.
namespace UnityEngine
{
	public class ConfigurableJoint : Component
	{
		public Rigidbody connectedBody { get; set; }
		public Vector3 connectedAnchor { get; set; }
	}
}
