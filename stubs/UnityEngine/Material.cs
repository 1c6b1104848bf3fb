// Stand-in for Unity's Material: its texture and the texture's offset.
namespace UnityEngine
{
	public class Material : Object
	{
		public Texture mainTexture { get; set; }
		public Vector2 mainTextureOffset { get; set; }
	}
}
