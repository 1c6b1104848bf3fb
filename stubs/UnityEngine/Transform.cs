// Stand-in for Unity's Transform: where an object stands; no hierarchy.
namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; }
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
	}
}
