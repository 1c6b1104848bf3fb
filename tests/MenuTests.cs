/*
 * Tests the Menu scene opened fresh: the loading overlay, the sound toggle and its saved state,
 * the settings panel and control type, the fade into the garage, outside links and ad start-up.
 * Prefs set before Menu() stand for values saved by an earlier run. The last test walks from the
 * garage back to the menu to check that GameManager.instance stays the first one.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : PlayTest {

	[Fact]
	public void MenuOpensBehindTheLoadingOverlayWithSoundOn()
	{
		Menu ();
		Assert.True (Get ("loadingMenu").activeSelf);
		Assert.Equal ("onSprite", Get<Image> ("SoundButton").sprite.name);
		Assert.Equal (1, AudioListener.volume);
		Play ("HideLoadingMenu");
		Saw ("animator: loadingMenu Hide Loading Menu");
	}

	[Fact]
	public void SoundOnOffTogglesSpriteVolumeAndPref()
	{
		Menu ();
		Play ("SoundOnOff");
		Assert.Equal ("offSprite", Get<Image> ("SoundButton").sprite.name);
		Assert.Equal (0, AudioListener.volume);
		// SoundIs is 1 while sound is off (volume 0) and 0 once it is back on.
		Assert.Equal (1, PlayerPrefs.GetInt ("SoundIs"));
		Play ("SoundOnOff");
		Assert.Equal ("onSprite", Get<Image> ("SoundButton").sprite.name);
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal (0, PlayerPrefs.GetInt ("SoundIs"));
	}

	[Fact]
	public void ShowSettingsShowsAndHidesThePanelAndStoresTheControlType()
	{
		Menu ();
		// controllerType is set on the menu script first; ShowSettings copies it into
		// GameManager.controls and saves its name under Control Type.
		Get<NavigationMenuScript> ("NavigationMenuScript").controllerType = ControllerType.Tilt;
		Play ("ShowSettings");
		Saw ("animator: SettingsPanel Show Settings Panel");
		Assert.Equal (Controls.Tilt, GameManager.instance.controls);
		Assert.Equal ("Tilt", PlayerPrefs.GetString ("Control Type"));
		Play ("ShowSettings");
		Saw ("animator: SettingsPanel Hide Settings Panel");
	}

	[Fact]
	public void PlayButtonFadesAndLoadsTheGarageAfterHalfASecond()
	{
		Menu ();
		// At 0.4 s the fade has started but the scene is still Menu; the garage has loaded by 0.5
		// s.
		Play ("PlayButton", "wait 0.4");
		Saw ("animator: gotoLevelSelectBlackBG Go to Level Select");
		Assert.Equal ("Menu", Scene ());
		Play ("wait 0.1");
		Assert.Equal ("Tractor Select", Scene ());
	}

	[Fact]
	public void LinksOpenTheirUrls()
	{
		Menu ();
		Play ("MoreByUs", "Privacy", "Rate");
		Saw ("url: https://play.google.com/store/apps/developer?id=Example+Studio");
		Saw ("url: https://privacy.example/");
		Saw ("url: https://play.google.com/store/apps/details?id=com.example.tractorcargo");
	}

	[Fact]
	public void AdsStartWithTheMenuAndShowThroughEachNetwork()
	{
		Menu ();
		Saw ("ad: Unity Ads Initialize YOUR_UNITY_ADS_GAME_ID");
		Saw ("ad: AppLovin InitializeSdk");
		Saw ("ad: AdMob banner defaultBanner: IABBanner at TOP_CENTER");
		// After about six seconds a second banner request asks for a medium rectangle at top left.
		Play ("wait 6.2");
		Saw ("ad: AdMob banner defaultBanner: MediumRectangle at TOP_LEFT");
		Play ("AdmobInter", "Unity", "Heyzap", "StartApp", "Applovin");
		// Each of the five ad buttons prints one line ending in played to the end.
		Assert.Equal (5, FrameLoop.Lines.FindAll (line => line.EndsWith ("played to the end")).Count);
	}

	[Fact]
	public void SavedSoundOffIsRestored()
	{
		PlayerPrefs.SetInt ("SoundIs", 1);
		Menu ();
		Assert.Equal ("offSprite", Get<Image> ("SoundButton").sprite.name);
		Assert.Equal (0, AudioListener.volume);
	}

	[Fact]
	public void AdsOffKeepsBannersAway()
	{
		// With Ads Off saved, no banner request is printed across the menu, garage and level
		// select.
		PlayerPrefs.SetInt ("Ads Off", 1);
		Menu ();
		Play ("wait 6.2", "PlayButton", "wait 0.5", "SelectTractor", "wait 0.5");
		Assert.Equal ("Level Select", Scene ());
		Assert.DoesNotContain (FrameLoop.Lines, line => line.StartsWith ("ad: AdMob banner defaultBanner:"));
	}

	[Fact]
	public void ASecondGameManagerDestroysItself()
	{
		// Garage() has already passed the menu once; returning there leaves the first GameManager
		// in place as the only one.
		Garage ();
		GameManager first = GameManager.instance;
		Play ("GoToMenu", "wait 0.5");
		Assert.Equal ("Menu", Scene ());
		Assert.Same (first, GameManager.instance);
		Assert.Single (Object.FindObjectsOfType<GameManager> ());
	}
}
