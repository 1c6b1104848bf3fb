using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh launch with no prefs and reaches its scene as the player does, through the
/// scenes example/ builds.
/// </summary>
public abstract class PlayTest {

	protected PlayTest()
	{
		FrameLoop.Reset ();
	}

	protected static void Play(params string[] actions)
	{
		foreach(string action in actions)
		{
			Actions.Do (action);
		}
	}

	protected static void Menu()
	{
		Program.Open ("Menu");
	}

	protected static void Garage()
	{
		Menu ();
		Play ("PlayButton", "wait 0.5");
	}

	protected static void LevelSelect()
	{
		Garage ();
		Play ("SelectTractor", "wait 0.5");
	}

	protected static void Game(int level)
	{
		LevelSelect ();
		PlayerPrefs.SetInt ("Level" + level, 1);
		Play ("LoadGame " + level, "wait 0.5");
	}

	protected static T Get<T>(string name)
	{
		return Object.FindObjectsOfType<GameObject> (true).First (g => g.name == name).GetComponent<T> ();
	}

	protected static GameObject Get(string name)
	{
		return Get<Transform> (name).gameObject;
	}

	protected static string Scene()
	{
		return SceneManager.GetActiveScene ().name;
	}

	protected static void Saw(string line)
	{
		Assert.Contains (line, FrameLoop.Lines);
	}
}
