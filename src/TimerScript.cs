using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level clock, engine sound and the end-of-level panels.
/// </summary>
public class TimerScript : MonoBehaviour {

	public static TimerScript instance;

	public Animator completePanel,failPanel;

	public GameObject pauseButton;

	public Text timerText;

	public bool isTimeStarted;

	float levelTime;

	AudioSource[] engineSounds;

	void Awake()
	{
		if(instance == null)
		{
			instance=this;
		}
	}

	/// <summary>
	/// The clock runs only while the trailer is hooked and shows minutes and seconds, e.g. 1:05.
	/// </summary>
	void Update () {

		if(isTimeStarted)
		{
			levelTime += Time.deltaTime;
			timerText.text = (int)levelTime / 60 + ":" + ((int)levelTime % 60).ToString ("00");
		}
	}

	public void AssignAudios()
	{
		engineSounds = GameplayManager.instance.Tractors [GameManager.instance.levelToLoad].GetComponents<AudioSource> ();
	}

	public void EnginSoundOff()
	{
		foreach(AudioSource engine in engineSounds)
		{
			engine.mute = true;
		}
	}

	public void EnginSoundOn()
	{
		foreach(AudioSource engine in engineSounds)
		{
			engine.mute = false;
		}
	}

	public void OffOnPause()
	{
		pauseButton.SetActive (false);
		isTimeStarted = false;
	}

	public void GameOver()
	{
		EnginSoundOff ();
		OffOnPause ();
		failPanel.SetTrigger ("Show Fail Panel");
	}
}
