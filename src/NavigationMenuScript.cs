/*
 * Drives the main menu: it restores the saved sound setting, toggles the settings panel and the
 * mute button, and opens external pages. While the settings panel opens or closes, the
 * inspector-chosen controllerType is copied into GameManager and saved. Scene changes fire a fade
 * trigger and then load after 0.5 s of real time, so they still work when timeScale is 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class NavigationMenuScript : MonoBehaviour {

	public Animator SettingsPanel;

	public Animator halfBlackBG,gotoLevelSelectBlackBG;

	public ControllerType controllerType;

	public GameObject loadingMenu;

	/// <summary>
	/// Whether the settings panel is open; ShowSettings flips it on each call.
	/// </summary>
	bool settingsShown ;

	string controlType;


	public Sprite offSprite,onSprite;

	public Button SoundButton;

	public bool soundStatus;

	void Start () {

		// Activates the loading overlay each time the menu starts.
		loadingMenu.SetActive (true);
		 controlType = PlayerPrefs.GetString ("Control Type");


		// SoundIs 0 means on and 1 means off; a missing key reads as 0, so sound starts on.
		if (PlayerPrefs.GetInt("SoundIs")== 0) {
			SoundButton.image.sprite = onSprite;
			soundStatus = true;
			// AudioListener.volume is global, so this mutes or unmutes every audio source in the
			// game.
			AudioListener.volume = 1;
		}else if(PlayerPrefs.GetInt("SoundIs") == 1)
		{
			SoundButton.image.sprite = offSprite;
			soundStatus = false;
			AudioListener.volume = 0;
		}
	}

	/// <summary>
	/// Flips soundStatus, sets the button sprite and global volume to match, and saves the new
	/// state under SoundIs.
	/// </summary>
	public void SoundOnOff()
	{
		SoundManager.instance.click.Play();
		if(soundStatus == true){
			SoundButton.image.sprite = offSprite;
			soundStatus = false;
			AudioListener.volume = 0;
			PlayerPrefs.SetInt("SoundIs", 1);

		}else if(soundStatus == false)
		{
			SoundButton.image.sprite = onSprite;
			soundStatus = true;
			AudioListener.volume = 1;
			PlayerPrefs.SetInt("SoundIs", 0);
		}
	}

	/// <summary>
	/// Opens or closes the settings panel on alternate calls; in both cases it copies
	/// controllerType into GameManager.controls and saves its name under Control Type.
	/// </summary>
	public void ShowSettings()
	{
		SoundManager.instance.click.Play();
		if(settingsShown == false)
		{
			settingsShown = true;
		
			SettingsPanel.SetTrigger ("Show Settings Panel");
			halfBlackBG.SetTrigger ("Show Half Black BG");


			if(controllerType == ControllerType.Buttons)
			{
				GameManager.instance.controls = Controls.Buttons;

				PlayerPrefs.SetString ("Control Type","Buttons");
			}
			else if(controllerType == ControllerType.Tilt)
			{
				GameManager.instance.controls = Controls.Tilt;
				PlayerPrefs.SetString ("Control Type","Tilt");

			}
			else if(controllerType == ControllerType.Steering)
			{
				GameManager.instance.controls = Controls.Steering;
				PlayerPrefs.SetString ("Control Type","Steering");

			}
		}

		else if(settingsShown == true)
		{
			settingsShown = false;


			SettingsPanel.SetTrigger ("Hide Settings Panel");
			halfBlackBG.SetTrigger ("Hide Half Black BG");



			if(controllerType == ControllerType.Buttons)
			{
				GameManager.instance.controls = Controls.Buttons;
				PlayerPrefs.SetString ("Control Type","Buttons");
			}
			else if(controllerType == ControllerType.Tilt)
			{
				GameManager.instance.controls = Controls.Tilt;
				PlayerPrefs.SetString ("Control Type","Tilt");

			}
			else if(controllerType == ControllerType.Steering)
			{
				GameManager.instance.controls = Controls.Steering;
				PlayerPrefs.SetString ("Control Type","Steering");

			}
		}
	}


	public void PlayButton()
	{
		SoundManager.instance.click.Play();

		gotoLevelSelectBlackBG.SetTrigger ("Go to Level Select");
		// After the fade, loads Tractor Select, which leads on to level selection.
		StartCoroutine (LoadTractorSelection ());
	}



	/// <summary>
	/// Each link button plays the click sound and then opens an external page.
	/// </summary>
	public void MoreByUs()
	{
		SoundManager.instance.click.Play();
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void Privacy()
	{
		SoundManager.instance.click.Play();
		Application.OpenURL ("https://privacy.example/");
	}

	public void Rate()
	{
		SoundManager.instance.click.Play();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.tractorcargo");
	}

	/// <summary>
	/// Level selection follows from tractor selection.
	/// </summary>
	IEnumerator LoadTractorSelection()
	{
		yield return new WaitForSecondsRealtime (0.5f);
		SceneManager.LoadScene ("Tractor Select");
	}
}
