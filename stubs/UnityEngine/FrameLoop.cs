// Stand-in for Unity's player loop, for the example and the tests: on a fixed step it wakes new scripts,
// runs Start and Update, then Invoke, coroutines and tweens; it prints one line for what a player sees or
// hears, and Reset clears the engine's and the stand-ins' state.
using System;
using System.Collections.Generic;
using admob;
using Heyzap;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class FrameLoop
	{
		public const float step = 0.02f;
		internal const double epsilon = 1e-6;
		public static readonly List<string> Lines = new List<string>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Func<bool>> tasks = new List<Func<bool>>();
		internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>(), keysNext = new HashSet<KeyCode>();
		internal static double time, realtime;

		public static void Print(string kind, string text)
		{
			string line = kind + ": " + text;
			Lines.Add(line);
			Console.WriteLine(line);
		}

		public static void ReleaseKey(KeyCode key)
		{
			keysNext.Add(key);
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / step); i > 0; i--)
				Step();
		}

		public static void Step()
		{
			Time.deltaTime = step * Time.timeScale;
			time += Time.deltaTime;
			realtime += step;
			keysUp.Clear();
			keysUp.UnionWith(keysNext);
			keysNext.Clear();
			foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>())
			{
				if (script.awoken)
					continue;
				script.awoken = true;
				script.Call("Awake");
				if (script != null && script.enabled)
					script.Call("OnEnable");
			}
			foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>())
			{
				if (!script.started && script.enabled && script != null)
				{
					script.started = true;
					script.Call("Start");
				}
			}
			foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>())
				if (script.started && script.enabled && script != null)
					script.Call("Update");
			foreach (Func<bool> task in tasks.ToArray())
				if (!task())
					tasks.Remove(task);
		}

		public static void Reset()
		{
			SceneManager.Clear();
			tasks.Clear();
			keysNext.Clear();
			Lines.Clear();
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1;
			AudioListener.volume = 1;
			RCC_Settings.instance = new RCC_Settings();
			AdNetworks.started.Clear();
			Advertisement.result = ShowResult.Finished;
			HZIncentivizedAd.listener = null;
			Admob.instance = null;
		}
	}
}
