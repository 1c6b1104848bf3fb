// Stand-in for Unity UI's Button: its Image is the one on its object.
namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public bool interactable { get; set; } = true;
		public Image image { get { return GetComponent<Image>(); } }
	}
}
