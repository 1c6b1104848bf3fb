/*
 * Checks the Level Select scene reached through LevelSelect(): button sprites follow the Level<n>
 * prefs, an unlocked level loads Game half a second after its tap, and a locked one shows a notice
 * and stays put.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectTests : PlayTest {

	[Fact]
	public void ButtonsShowUnlockedLevelsAndLocks()
	{
		// Only Level3 is saved; level 1 still shows open with no pref of its own, and level 2
		// shows locked.
		PlayerPrefs.SetInt ("Level3", 1);
		LevelSelect ();
		Assert.Equal ("levelSprites[1]", Get<Image> ("LevelButtons[1]").sprite.name);
		Assert.Equal ("lockLevel", Get<Image> ("LevelButtons[2]").sprite.name);
		Assert.Equal ("levelSprites[3]", Get<Image> ("LevelButtons[3]").sprite.name);
		Saw ("ad: AdMob banner defaultBanner: MediumRectangle at MIDDLE_LEFT");
	}

	[Fact]
	public void AnUnlockedLevelLoadsTheGameAndGotoMenuLoadsTheMenu()
	{
		LevelSelect ();
		Play ("LoadGame 1", "wait 0.5");
		Assert.Equal (1, GameManager.instance.levelToLoad);
		Assert.Equal ("Game", Scene ());
		Play ("GotoLevelSelect", "wait 0.5");
		Assert.Equal ("Level Select", Scene ());
		Play ("GotoMenu", "wait 0.5");
		Assert.Equal ("Menu", Scene ());
	}

	[Fact]
	public void ALockedLevelShowsTheNoticeForTwoSeconds()
	{
		LevelSelect ();
		Play ("LoadGame 2");
		Saw ("sound: error");
		Assert.True (Get ("LevelLocked").activeSelf);
		Play ("wait 2");
		// The notice hides after two seconds, and levelToLoad keeps its 0.
		Assert.False (Get ("LevelLocked").activeSelf);
		Assert.Equal ("Level Select", Scene ());
		Assert.Equal (0, GameManager.instance.levelToLoad);
	}
}
