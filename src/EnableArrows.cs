/*
 * Shows the current level's pickup arrow at start, then swaps it for that level's drop and
 * direction arrows; all three arrays are indexed by GameManager.levelToLoad.
 */
using UnityEngine;

public class EnableArrows : MonoBehaviour {

	public GameObject[] arrowsPick;
	public GameObject[] arrowsDrop;


	public GameObject[] arrowWhichway;

	public static EnableArrows instance;
	void Start () {

		if(instance == null)
		{
			instance=this;
		}

		arrowsPick[GameManager.instance.levelToLoad].SetActive(true);
	}

	public void DropArrowEnable()
	{
		
		arrowWhichway[GameManager.instance.levelToLoad].SetActive(true);

		arrowsDrop[GameManager.instance.levelToLoad].SetActive(true);
		arrowsPick[GameManager.instance.levelToLoad].SetActive(false);




	} 
}
