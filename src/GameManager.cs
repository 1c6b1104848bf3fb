/*
 * Persistent singleton holding state shared across scenes: the chosen level, control scheme,
 * tractor material index and hook flag; any later copy destroys itself.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {


	public static GameManager instance;

	public int levelToLoad;

	public Controls controls;

	public bool front,back;


	public int collisionsAllowed = 5;
	public bool trollyHooked;

	public int tractorMatIndex;

	void Awake () {
		MakeSingleton ();
	}

	void MakeSingleton()
	{
		if(instance == null)
		{
			instance=this;
			GameObject.DontDestroyOnLoad (this.gameObject);
		}
		else
		{
			GameObject.Destroy(this.gameObject);
		}
	}
}
