/*
 * Shows the level grid, giving each button its level sprite when its Level key in PlayerPrefs is 1
 * and a lock sprite otherwise. It opens the game scene only for unlocked levels, after storing the
 * choice in GameManager.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

using admob;

public class LevelSelectionScript : MonoBehaviour {

	public Button[] LevelButtons;

	public Sprite[] levelSprites;


	public Sprite lockLevel;

	public Animator gotoMenuOrGame;


	public static LevelSelectionScript instance;

	public GameObject LevelLocked;
	// Use this for initialization
	void Start () {

		if(instance == null)
		{
			instance =this;
		}
		// Level1 is set unlocked on every visit, so a fresh install can start it.
		PlayerPrefs.SetInt ("Level1",1);
		// Starts at 1, so button 0 keeps its scene sprite; button i maps to key Level plus i.
		for (int i = 1; i < LevelButtons.Length; i++) {
			if(PlayerPrefs.GetInt("Level"+i) == 1){
			
				LevelButtons [i].GetComponent<Image> ().sprite = levelSprites [i];
			}
			else
			{
				LevelButtons [i].GetComponent<Image> ().sprite = lockLevel;
			}
		}  
	}


	public void GotoMenu()
	{
		SoundManager.instance.click.Play ();
		
		gotoMenuOrGame.SetTrigger ("Goto Game or Menu");
		StartCoroutine (GotoHere ("Menu"));
	}
	public void LoadGame (int levelIndex) {
		if (PlayerPrefs.GetInt ("Level" + levelIndex) == 1) {
			SoundManager.instance.click.Play ();
			// Gameplay scripts index their per-level arrays with this value.
			GameManager.instance.levelToLoad = levelIndex;
			gotoMenuOrGame.SetTrigger ("Goto Game or Menu");
			StartCoroutine (GotoHere ("Game"));
		} else {
			SoundManager.instance.error.Play();
			Debug.Log("Locked");
			LevelLocked.SetActive (true);	
			// The locked notice hides after 2 seconds of real time.
			StartCoroutine( DisableLockedNoti());
		}


	}

	IEnumerator DisableLockedNoti()
	{
		yield return new WaitForSecondsRealtime (2);
		LevelLocked.SetActive (false);
	}

	public IEnumerator GotoHere (string where) {
		yield return new WaitForSecondsRealtime(0.5f);
		SceneManager.LoadScene (where);
	}

}
