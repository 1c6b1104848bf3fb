/*
 * Hides the menu's loading overlay by firing a trigger on its animator.
 */
using UnityEngine;


public class LoadingManager : MonoBehaviour {

	public Animator  loadingBGMenu;
	public void HideLoadingMenu()
	{
		
		loadingBGMenu.SetTrigger ("Hide Loading Menu");

	}

}
