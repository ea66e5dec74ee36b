// Stand-in for the Unity engine: scenes. There are no scene files: loading a scene destroys the
// objects not kept with DontDestroyOnLoad (single mode), makes an empty scene and raises sceneLoaded.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single = 0, Additive = 1 }

	public struct Scene
	{
		internal int handle;
		internal string sceneName;

		public string name { get { return sceneName ?? ""; } }
		public string path { get { return "Assets/Scenes/" + name + ".unity"; } }
		public int buildIndex { get { return -1; } }
		public bool isLoaded { get { return handle != 0; } }
		public bool IsValid() { return handle != 0; }
		public int rootCount { get { return GetRootGameObjects().Length; } }

		public GameObject[] GetRootGameObjects()
		{
			return new List<GameObject>(UnityEngine.Registry.Roots()).ToArray();
		}

		public static bool operator ==(Scene a, Scene b) { return a.handle == b.handle; }
		public static bool operator !=(Scene a, Scene b) { return a.handle != b.handle; }
		public override bool Equals(object other) { return other is Scene s && s.handle == handle; }
		public override int GetHashCode() { return handle; }
	}

	public static class SceneManager
	{
		private static int nextHandle = 1;
		private static Scene active = NewScene("Main");

		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
		public static event UnityAction<Scene> sceneUnloaded;
		public static event UnityAction<Scene, Scene> activeSceneChanged;

		public static int sceneCount { get { return 1; } }
		public static int sceneCountInBuildSettings { get { return 1; } }

		private static Scene NewScene(string name) { return new Scene { handle = nextHandle++, sceneName = name }; }

		public static Scene GetActiveScene() { return active; }
		public static Scene GetSceneAt(int index) { return active; }
		public static Scene GetSceneByName(string name) { return active.name == name ? active : default(Scene); }
		public static bool SetActiveScene(Scene scene) { return scene.IsValid(); }

		public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
		public static void LoadScene(int sceneBuildIndex) { LoadScene("Scene" + sceneBuildIndex, LoadSceneMode.Single); }
		public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { LoadScene("Scene" + sceneBuildIndex, mode); }

		public static void LoadScene(string sceneName, LoadSceneMode mode)
		{
			Scene previous = active;
			if (mode == LoadSceneMode.Single)
			{
				UnityEngine.Registry.Clear(true);
				sceneUnloaded?.Invoke(previous);
				active = NewScene(sceneName);
				Time.timeSinceLevelLoad = 0f;
				sceneLoaded?.Invoke(active, mode);
				activeSceneChanged?.Invoke(previous, active);
			}
			else sceneLoaded?.Invoke(NewScene(sceneName), mode);
		}

		public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync("Scene" + sceneBuildIndex, LoadSceneMode.Single); }

		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			LoadScene(sceneName, mode);
			AsyncOperation op = new AsyncOperation();
			return op;
		}

		public static AsyncOperation UnloadSceneAsync(string sceneName) { return new AsyncOperation(); }
		public static AsyncOperation UnloadSceneAsync(Scene scene) { return new AsyncOperation(); }

		internal static void ResetScenes()
		{
			active = NewScene("Main");
			sceneLoaded = null;
			sceneUnloaded = null;
			activeSceneChanged = null;
		}
	}
}
