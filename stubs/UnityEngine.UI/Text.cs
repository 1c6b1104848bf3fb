// Stand-in for Unity UI's Text.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; }
	}
}
