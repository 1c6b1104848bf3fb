// Stand-in for Unity's SceneManager: loading a scene destroys every object not kept by DontDestroyOnLoad,
// makes the scene active and raises sceneLoaded, where the example builds the scene's objects.
using System;
using UnityEngine;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		static Scene active;

		public static event Action<Scene> sceneLoaded;

		public static Scene GetActiveScene()
		{
			return active;
		}

		public static void LoadScene(string sceneName)
		{
			foreach (GameObject go in FrameLoop.objects.FindAll(g => !g.kept))
				Object.Destroy(go);
			active = new Scene(sceneName);
			FrameLoop.Print("scene", sceneName);
			sceneLoaded?.Invoke(active);
		}

		internal static void Clear()
		{
			foreach (GameObject go in FrameLoop.objects.ToArray())
				Object.Destroy(go);
			active = default;
			sceneLoaded = null;
		}
	}
}
