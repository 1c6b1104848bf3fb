/*
 * Drives the Game scene with the taps, trigger touches and waits a player would cause, after
 * PlayTest's Game(level) has passed the menu, garage and level select, unlocked that level's pref
 * and loaded it. Each test then checks the level's singletons (GameplayManager, RCC_Camera,
 * RCC_Settings), named scene objects found by Get, saved prefs and the lines printed to
 * FrameLoop.Lines. Waits between checks reveal effects that only arrive after some time has
 * passed.
 */
using UnityEngine;
using UnityEngine.UI;
using Velnotia.TextureBlock;
using Xunit;

public class GameTests : PlayTest {

	/// <summary>
	/// Reads mute from the AudioSource on the object named Tractors[1], the vehicle these tests
	/// find active once a level starts.
	/// </summary>
	static bool EngineMuted()
	{
		return Get<AudioSource> ("Tractors[1]").mute;
	}

	[Fact]
	public void LevelStartSetsUpTheChosenTractorAndTheLevel()
	{
		Garage ();
		// Two NextTractor steps pick the third tractor, index 2, before it is selected.
		Play ("NextTractor", "NextTractor", "SelectTractor", "wait 0.5");
		// Set to true beforehand, so the check below shows that loading the level clears it.
		GameManager.instance.trollyHooked = true;
		Play ("LoadGame 1", "wait 0.5");
		GameplayManager gameplay = GameplayManager.instance;
		// The chosen index shows only in the material: the vehicle switched on below is still
		// Tractors[1], not Tractors[2].
		Assert.Same (gameplay.tractorMaterials [2].mainTexture, gameplay.currentMat.mainTexture);
		Assert.False (GameManager.instance.trollyHooked);
		// Compared as text, so the two-decimal format of Vector3.ToString hides small float error.
		Assert.Equal ("(100.00, 0.00, 300.00)", gameplay.dropGO.transform.position.ToString ());
		Assert.True (gameplay.Tractors [1].activeSelf && gameplay.Trollies [1].activeSelf);
		Assert.False (gameplay.Tractors [2].activeSelf);
		Assert.True (Get ("arrowsPick[1]").activeSelf);
		Assert.Same (gameplay.Tractors [1], RCC_Camera.instance.playerCar);
		Saw ("ad: AdMob banner defaultBanner: IABBanner at TOP_LEFT");
		// The engine starts muted and is heard only after six more seconds pass.
		Assert.True (EngineMuted ());
		Play ("wait 6");
		Assert.False (EngineMuted ());
	}

	[Fact]
	public void ChosenControlIsAppliedOnOk()
	{
		Game (1);
		Play ("TiltControl");
		// Choosing tilt enlarges its button to 1.16 and enables ok, but the steering settings
		// change only on OkayControl.
		Assert.Equal (1.16f, GameplayManager.instance.tilt.transform.localScale.x);
		Assert.True (Get<Button> ("ok").interactable);
		Play ("OkayControl");
		Assert.True (RCC_Settings.instance.useAccelerometerForSteering);
		Assert.False (RCC_Settings.instance.useSteeringWheelForSteering);
		Saw ("animator: selectControlAnimator Hide Control Settings");
		// The hide and show animations are staggered: the UIs line appears only after 0.35 s of
		// waiting.
		Assert.DoesNotContain ("animator: UIs Show UIs", FrameLoop.Lines);
		Play ("wait 0.35");
		Saw ("animator: UIs Show UIs");
		Play ("SteeringControl", "OkayControl");
		Assert.True (RCC_Settings.instance.useSteeringWheelForSteering);
		// Buttons mode clears both steering flags left set by the earlier choices.
		Play ("ButtonsControl", "OkayControl");
		Assert.False (RCC_Settings.instance.useAccelerometerForSteering || RCC_Settings.instance.useSteeringWheelForSteering);
	}

	[Fact]
	public void TriggersGuideTheDriveAndHookTheTrailer()
	{
		Game (1);
		// A touch step enters the named trigger; this camera trigger raises the follow height to 5
		// and shows the hook guide.
		Play ("touch Camera Trigger");
		Assert.Equal (5, RCC_Camera.instance.TPSHeight);
		Assert.True (Get ("attactGuideText").activeSelf);
		Play ("touch Tractor Hook");
		// Hooking joins the trailer's joint to the tractor's rigidbody, enables trailer behaviour
		// and pulls the camera in to distance 3, while the pick arrows give way to the drop
		// arrows.
		GameObject trolly = GameplayManager.instance.Trollies [1];
		Assert.Same (GameplayManager.instance.Tractors [1].GetComponent<Rigidbody> (), trolly.GetComponent<ConfigurableJoint> ().connectedBody);
		Assert.True (trolly.GetComponent<RCC_TruckTrailer> ().enabled);
		Assert.Equal (3, RCC_Camera.instance.TPSDistance);
		Assert.True (Get ("takeTrollyText").activeSelf && Get ("arrowsDrop[1]").activeSelf);
		Assert.False (Get ("arrowsPick[1]").activeSelf);
		Play ("wait 2");
		// The timer shows minutes, a colon and two-digit seconds.
		Assert.Equal ("0:02", Get<Text> ("timerText").text);
		Play ("touch Drop Camera Trigger");
		Assert.True (Get ("dropGuideText").activeSelf);
		Assert.False (Get ("takeTrollyText").activeSelf);
		// Entering and leaving the drop point each print their own log line.
		Play ("touch Drop Point", "leave Drop Point");
		Saw ("log: Enter");
		Saw ("log: Exit");
	}

	[Fact]
	public void CompletingPaysUnlocksTheNextLevelAndStopsTheVehicles()
	{
		Game (1);
		// The hook touch comes first, so the trailer is attached when the level completes.
		Play ("touch Tractor Hook", "touch Complete");
		// A level pays 500 and unlocks the next one by writing 1 to Level2.
		Assert.Equal (500, PlayerPrefs.GetInt ("Cash"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Level2"));
		Assert.False (GameplayManager.instance.Tractors [1].GetComponent<RCC_CarControllerV3> ().enabled);
		Assert.True (GameplayManager.instance.Trollies [1].GetComponent<Rigidbody> ().isKinematic);
		// The complete panel's animator line carries the trigger name Show Fail Panel.
		Saw ("animator: completePanel Show Fail Panel");
		Assert.False (Get ("pauseButton").activeSelf);
		Assert.False (TimerScript.instance.isTimeStarted);
	}

	[Fact]
	public void CompleteSequencePaysOnlyOnceTheTrailerFrontIsReached()
	{
		Game (1);
		// Without the Player touch, CompleteSequence pays nothing; after it, the same call pays
		// 500.
		Play ("CompleteSequence");
		Assert.Equal (0, PlayerPrefs.GetInt ("Cash"));
		Play ("touch Player", "CompleteSequence");
		Assert.Equal (500, PlayerPrefs.GetInt ("Cash"));
	}

	[Fact]
	public void CompletingLevelTenUnlocksNothingMore()
	{
		Game (10);
		Play ("touch Complete");
		Assert.Equal (500, PlayerPrefs.GetInt ("Cash"));
		// The printed pref line is searched because GetInt would give 0 whether or not Level11 had
		// been written.
		Assert.DoesNotContain ("pref: Level11 = 1", FrameLoop.Lines);
	}

	[Fact]
	public void FailingShowsTheFailPanelAndSilencesTheEngine()
	{
		Game (1);
		// Waiting six seconds first unmutes the engine, so the muted check below comes from
		// failing.
		Play ("wait 6", "touch Fail");
		Saw ("animator: failPanel Show Fail Panel");
		Saw ("animator: takeTrollyText Hide Park Guide");
		Assert.True (EngineMuted ());
		Assert.False (Get ("pauseButton").activeSelf);
	}

	[Fact]
	public void DamageLowersTheHealthBarGradually()
	{
		Game (1);
		Play ("ApplyDamage");
		// damageTaken is 0.8 at once while the bar's fillAmount still lags above it; after five
		// seconds the bar settles within 0.001 of 0.8.
		Assert.Equal (0.8f, GameplayManager.instance.damageTaken, 3);
		float fill = GameplayManager.instance.health.fillAmount;
		Assert.InRange (fill, 0.81f, 0.999f);
		Play ("wait 5");
		Assert.InRange (GameplayManager.instance.health.fillAmount, 0.8f, 0.801f);
	}

	/// <summary>
	/// Starts from a timeScale of 0, as a pause would leave it, and clears the printed lines so Saw
	/// matches only this tap's output. The tap must restore timeScale to 1, start the black fade
	/// and load the named scene half a second later.
	/// </summary>
	static void LeavePaused(string tap, string scene)
	{
		Time.timeScale = 0;
		FrameLoop.Lines.Clear ();
		Play (tap);
		Assert.Equal (1, Time.timeScale);
		Saw ("animator: gameplayBlackBG Go to Level Select");
		Play ("wait 0.5");
		Saw ("scene: " + scene);
	}

	[Fact]
	public void LeavingRestoresTimeAndLoadsAfterTheFade()
	{
		Game (1);
		LeavePaused ("GotoLevelSelect", "Level Select");
		// GotoLevelSelect has left the game, so LoadGame 1 (still unlocked from Game(1)) returns
		// to it; RestartGame then reloads Game, from which GotoMenu is tried.
		Play ("LoadGame 1", "wait 0.5");
		LeavePaused ("RestartGame", "Game");
		LeavePaused ("GotoMenu", "Menu");
	}

	[Fact]
	public void ArrowsScrollAndTheTextureBlockBringsItsParts()
	{
		Game (1);
		Play ("wait 1");
		// After one second the pick arrows' texture offset has slid below -0.9 on x, so the scroll
		// runs toward negative x.
		Assert.True (Get<Renderer> ("arrowsPick[1]").material.mainTextureOffset.x < -0.9f);
		GameObject block = Get ("TextureBlock");
		Assert.NotNull (block.GetComponent<BezierCurve> ());
		Assert.NotNull (block.GetComponent<MeshFilter> ());
		Assert.NotNull (block.GetComponent<MeshRenderer> ());
	}
}
