using UnityEngine;

/// <summary>
/// The UI sounds every screen plays; each scene has its own.
/// </summary>
public class SoundManager : MonoBehaviour {

	public static SoundManager instance;

	public AudioSource click,error,cheers;

	void Awake()
	{
		if(instance == null)
		{
			instance=this;
		}
	}
}
