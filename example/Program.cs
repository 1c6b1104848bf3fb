using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: opens the menu, then plays the player's actions read from standard input, one a line.
/// </summary>
public static class Program {

	public static void Main()
	{
		Open ("Menu");
		string line;
		while((line = Console.ReadLine ()) != null)
		{
			Console.WriteLine ("> " + line);
			Actions.Do (line);
		}
	}

	/// <summary>
	/// Builds each scene as it loads, loads the first one and runs its first frame.
	/// </summary>
	public static void Open(string scene)
	{
		SceneManager.sceneLoaded += Scenes.Build;
		SceneManager.LoadScene (scene);
		FrameLoop.Step ();
	}
}
