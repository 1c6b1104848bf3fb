/*
 * Runs a level in the game scene: on start it reads the persistent GameManager state to choose the
 * tractor texture and to activate that level's tractor, trolley and pick and drop markers. After
 * that it drives the health bar, the guide prompts, the control-scheme choice and scene changes.
 * Completion is gated on TrollyScript's missionComplete flag and writes cash and the next level's
 * unlock to PlayerPrefs. Other scripts reach it through the static instance, which keeps the first
 * copy that wakes.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;
using UnityEngine.SceneManagement;
using admob;
public class GameplayManager : MonoBehaviour {

	public Image health;
	public static GameplayManager instance;

	/// <summary>
	/// Easing rate for the health bar; it is multiplied by frame time each frame, so larger values
	/// settle faster.
	/// </summary>
	public float speedToUnfill;
	public bool applyDamage;

	/// <summary>
	/// Target fill for the health bar, in Image fill units from 0 to 1; the bar eases toward it
	/// rather than jumping.
	/// </summary>
	public float damageTaken;


	/// <summary>
	/// Per-level arrays indexed by GameManager.levelToLoad; each needs an entry for every level
	/// index that can be loaded.
	/// </summary>
	public GameObject[] pickPoints,DropPoints,Trollies,Tractors;

	public GameObject pickUpGO,dropGO;

	Vector3 savedVelocity, savedAngularVelocity;

	public Animator gameplayBlackBG;
	public bool missionComplete;

	public Material[] tractorMaterials;

	public Material currentMat;

	public Animator attachGuideAnimator,parkGuideAnimator;

	public GameObject attactGuideText,dropGuideText,takeTrollyText,arrowPick,arrowDrop;


	public Animator selectControlAnimator,UIs;

	public GameObject buttons,tilt,steering,ok;

	void Awake()
	{
		if(instance == null)
		{
			instance=this;
		}
	}

	void Start () {

		// The Tractor Select scene reuses this component but needs none of the level setup below.
		if ( SceneManager.GetActiveScene().name != "Tractor Select" ) {
			
			// Copies the texture onto the shared material, so every renderer using currentMat
			// shows the selected tractor skin.
			currentMat.mainTexture =  tractorMaterials [GameManager.instance.tractorMatIndex].mainTexture;

			// GameManager survives scene loads, so the hooked flag from a previous run must be
			// cleared here.
			GameManager.instance.trollyHooked = false;


			// Moves the single pickup and drop markers to this level's points.
			pickUpGO.transform.position = pickPoints [GameManager.instance.levelToLoad].transform.position;
			pickUpGO.transform.rotation = pickPoints [GameManager.instance.levelToLoad].transform.rotation;

			dropGO.transform.position = DropPoints [GameManager.instance.levelToLoad].transform.position;
			dropGO.transform.rotation = DropPoints [GameManager.instance.levelToLoad].transform.rotation;



			Trollies [GameManager.instance.levelToLoad].SetActive (true);
			Tractors [GameManager.instance.levelToLoad].SetActive (true);

			TimerScript.instance.AssignAudios ();
			TimerScript.instance.EnginSoundOff ();

			// Engine audio stays muted for 6 seconds; StartSound then turns it on and swaps the
			// banner.
			Invoke ("StartSound", 6f);

			// The banner is removed before each reshow under the same name.
			Admob.Instance ().removeBanner ("defaultBanner");
			Admob.Instance ().loadInterstitial ();
			// Shown only if an interstitial is already ready; the load just requested is not
			// waited for.
			if (Admob.Instance ().isInterstitialReady ()) {
				Admob.Instance ().showInterstitial ();
			}
			Admob.Instance ().showBannerRelative (AdSize.IABBanner, AdPosition.TOP_LEFT, 0, "defaultBanner");
		}
	}

	void StartSound()
	{
		Admob.Instance().removeBanner("defaultBanner");
		Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER,0,"defaultBanner");
		TimerScript.instance.EnginSoundOn ();
	}

	void TractorSelected()
	{
		if(PlayerPrefs.GetInt("Selected Tractor") == 1)
		{
		}
	}

	void Update () {
	
		// Lerp clamps its factor to 1, so with speedToUnfill 2 at 60 fps the bar closes about 3%
		// of the remaining gap each frame.
		health.fillAmount = Mathf.Lerp(health.fillAmount,damageTaken,speedToUnfill*Time.deltaTime);
	}


	public void GameOver()
	{
		
	}

	public void ApplyDamage()
	{
		// Lowers the target by 0.2 per hit; starting from 1, it reaches about 0 after five calls.
		damageTaken -= 0.2f;
		applyDamage  = true;
	}





	public void GotoLevelSelect()
	{
		// Time.timeScale is global and survives scene loads, so it is restored before leaving in
		// case the game was paused.
		Time.timeScale = 1;
		SoundManager.instance.click.Play ();
		gameplayBlackBG.SetTrigger ("Go to Level Select");
		StartCoroutine (GotoHere ("Level Select"));
	}

	public void GotoMenu()
	{
		Time.timeScale = 1;
		SoundManager.instance.click.Play ();
		gameplayBlackBG.SetTrigger ("Go to Level Select");
		StartCoroutine (GotoHere ("Menu"));
	}

	public void RestartGame()
	{
		Time.timeScale=1;
		SoundManager.instance.click.Play ();
		gameplayBlackBG.SetTrigger ("Go to Level Select");
		StartCoroutine (GotoHere ("Game"));
	}

	/// <summary>
	/// Waits in real time so the 0.5 s fade still elapses while timeScale is 0, then loads the
	/// scene by name.
	/// </summary>
	public IEnumerator GotoHere(string where)
	{
		yield return new WaitForSecondsRealtime(0.5f);
		SceneManager.LoadScene (where);
	}

	public void CompleteSequence()

	{
		
		TimerScript.instance.EnginSoundOff();
		// Does nothing unless the trolley's mission flag was already set, as PlayerScript and
		// FrontOfTrolly do.
		if(TrollyScript.instance.missionComplete)
		{
			
			TimerScript.instance.completePanel.SetTrigger ("Show Fail Panel");

			TimerScript.instance.EnginSoundOff();

			// Adds 500 to the stored cash; a missing key reads as 0.
			int val = PlayerPrefs.GetInt ("Cash");
			val+=500;
			PlayerPrefs.SetInt ("Cash",val);

			HideParkGuide ();
			// Unlocks the next level: finishing level 3 sets Level4 to 1; 11 fails the check, so
			// no key past Level10 is written.
			int newLevel = GameManager.instance.levelToLoad+1;
			if(newLevel < 11)
			{
				
				PlayerPrefs.SetInt("Level"+newLevel,1);
			}


			// Disabling the car controller and making both bodies kinematic freezes the tractor
			// and trolley in place.
			Tractors[GameManager.instance.levelToLoad].GetComponent<RCC_CarControllerV3>().enabled = false;

			Trollies[GameManager.instance.levelToLoad].GetComponent<Rigidbody>().isKinematic = true;

			Tractors[GameManager.instance.levelToLoad].GetComponent<Rigidbody>().isKinematic = true;
			TimerScript.instance.OffOnPause ();

		}
	}

	/// <summary>
	/// Shows the attach prompt and hides the other two prompt texts so only one guide is visible.
	/// </summary>
	public void ShowReverseGuide()
	{
		attactGuideText.SetActive (true);
		attactGuideText.GetComponent<Animator> ().SetTrigger ("Show Park Guide");

			dropGuideText.SetActive (false);
		takeTrollyText.SetActive (false);

	}

	public void HideReverseGuide()
	{

		attactGuideText.GetComponent<Animator> ().SetTrigger ("Hide Park Guide");

	
	}

	public void ShowParkGuide()
	{
		dropGuideText.SetActive (true);
		dropGuideText.GetComponent<Animator> ().SetTrigger ("Show Park Guide");
		attactGuideText.SetActive (false);

		takeTrollyText.SetActive (false);
	}

	/// <summary>
	/// Only fires the hide animation; the object stays active until a Show method deactivates it.
	/// </summary>
	public void HideParkGuide()
	{
		
		dropGuideText.GetComponent<Animator> ().SetTrigger ("Hide Park Guide");
	}

	public void ShowTakeTrollyGuide()
	{
		dropGuideText.SetActive (false);
		attactGuideText.SetActive (false);

		takeTrollyText.SetActive (true);
		takeTrollyText.GetComponent<Animator> ().SetTrigger ("Show Park Guide");


		// The take-trolley prompt hides itself after 3 seconds of real time.
		StartCoroutine (HideTakeGuide ());
	}

	IEnumerator HideTakeGuide()
	{
		yield return new WaitForSecondsRealtime (3);
		HideTrollyGuide ();
	}

	public void HideTrollyGuide()
	{
		takeTrollyText.GetComponent<Animator> ().SetTrigger ("Hide Park Guide");
	}

	/// <summary>
	/// Forwards to EnableArrows, which swaps the pick arrows for this level's drop arrows.
	/// </summary>
	public void EnableDropArrow()
	{
		EnableArrows.instance.DropArrowEnable ();
	}


	/// <summary>
	/// Each control button scales its own icon up to 1.16 and resets the other two to 1, enables
	/// OK, and records the choice in GameManager.
	/// </summary>
	public void ButtonsControl()
	{
		SoundManager.instance.click.Play();
		ok.GetComponent<Button> ().interactable = true;
		buttons.transform.localScale = new Vector3 (1.16f,1.16f,1.16f);
		tilt.transform.localScale = new Vector3 (1,1,1);
		steering.transform.localScale = new Vector3 (1,1,1);
		GameManager.instance.controls = Controls.Buttons;

	}

	public void TiltControl()
	{
		SoundManager.instance.click.Play();
		ok.GetComponent<Button> ().interactable = true;
		buttons.transform.localScale = new Vector3 (1,1,1);
		tilt.transform.localScale = new Vector3 (1.16f,1.16f,1.16f);
		steering.transform.localScale = new Vector3 (1,1,1);
		GameManager.instance.controls = Controls.Tilt;
	}


	public void SteeringControl()
	{
		SoundManager.instance.click.Play();
		ok.GetComponent<Button> ().interactable = true;
		buttons.transform.localScale = new Vector3 (1,1,1);
		tilt.transform.localScale = new Vector3 (1,1,1);
		steering.transform.localScale = new Vector3 (1.16f,1.16f,1.16f);
		GameManager.instance.controls = Controls.Steering;
	}

	/// <summary>
	/// Maps the recorded choice onto the RCC steering flags: buttons clears both, tilt sets the
	/// accelerometer flag, steering sets the wheel flag.
	/// </summary>
	public void OkayControl()
	{
		SoundManager.instance.click.Play();
		if(GameManager.instance.controls == Controls.Buttons)
		{
			RCC_Settings.instance.useAccelerometerForSteering = false;
			RCC_Settings.instance.useSteeringWheelForSteering = false;

		}
		else if(GameManager.instance.controls == Controls.Tilt)
		{
			RCC_Settings.instance.useAccelerometerForSteering = true;
			RCC_Settings.instance.useSteeringWheelForSteering = false;

		}
		else if(GameManager.instance.controls == Controls.Steering)
		{
			RCC_Settings.instance.useAccelerometerForSteering = false;
			RCC_Settings.instance.useSteeringWheelForSteering = true;
		}



			// The control panel hides first; the gameplay UI appears 0.35 s later in real time.
			selectControlAnimator.SetTrigger ("Hide Control Settings");

		StartCoroutine (ShowUIs ());
	}


	IEnumerator ShowUIs()
	{
		yield return new WaitForSecondsRealtime (0.35f);

		UIs.SetTrigger ("Show UIs");
	}

}
