// Stand-in for the Unity engine: scenes. Loading a scene destroys the objects not kept with
// DontDestroyOnLoad (single mode), makes the scene's objects (SceneObjects: read from
// Resources/Scenes/<name>.json, none without that file) and raises sceneLoaded.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single = 0, Additive = 1 }

	public struct Scene
	{
		internal int handle;
		internal int index;
		internal string sceneName;

		public string name { get { return sceneName ?? ""; } }
		public string path { get { return "Assets/Scenes/" + name + ".unity"; } }
		public int buildIndex { get { return handle != 0 ? index : -1; } }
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

	/// <summary>
	/// Scene loads happen at the start of the next frame, as in the engine: a single load destroys
	/// the objects not kept with DontDestroyOnLoad, the scene's objects are made (Awake, OnEnable),
	/// then sceneLoaded and OnLevelWasLoaded are sent, before the objects' Start.
	/// Build indices are given to scene names in the order they are first loaded (the start scene is 0).
	/// </summary>
	public static class SceneManager
	{
		private sealed class PendingLoad { public string name; public LoadSceneMode mode; public AsyncOperation operation; }

		private static readonly List<string> buildOrder = new List<string> { "Main" };
		private static readonly List<PendingLoad> pending = new List<PendingLoad>();
		private static int nextHandle = 1;
		private static Scene active = NewScene("Main");

		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
		public static event UnityAction<Scene> sceneUnloaded;
		public static event UnityAction<Scene, Scene> activeSceneChanged;

		public static int sceneCount { get { return 1; } }
		public static int sceneCountInBuildSettings { get { return buildOrder.Count; } }

		private static Scene NewScene(string name)
		{
			if (!buildOrder.Contains(name)) buildOrder.Add(name);
			return new Scene { handle = nextHandle++, sceneName = name, index = buildOrder.IndexOf(name) };
		}

		private static string NameOf(int buildIndex) { return buildIndex >= 0 && buildIndex < buildOrder.Count ? buildOrder[buildIndex] : "Scene" + buildIndex; }

		public static Scene GetActiveScene() { return active; }
		public static Scene GetSceneAt(int index) { return active; }
		public static Scene GetSceneByName(string name) { return active.name == name ? active : default(Scene); }
		public static bool SetActiveScene(Scene scene) { return scene.IsValid(); }

		public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
		public static void LoadScene(int sceneBuildIndex) { LoadScene(NameOf(sceneBuildIndex), LoadSceneMode.Single); }
		public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { LoadScene(NameOf(sceneBuildIndex), mode); }
		public static void LoadScene(string sceneName, LoadSceneMode mode) { Queue(sceneName, mode); }

		public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(NameOf(sceneBuildIndex), LoadSceneMode.Single); }
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) { return LoadSceneAsync(NameOf(sceneBuildIndex), mode); }
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return Queue(sceneName, mode); }

		public static AsyncOperation UnloadSceneAsync(string sceneName) { return new AsyncOperation(); }
		public static AsyncOperation UnloadSceneAsync(Scene scene) { return new AsyncOperation(); }

		private static AsyncOperation Queue(string sceneName, LoadSceneMode mode)
		{
			AsyncOperation op = new AsyncOperation { done = false };
			pending.Add(new PendingLoad { name = sceneName, mode = mode, operation = op });
			return op;
		}

		/// <summary>Runs the loads asked for (EngineLoop, at the start of a frame).</summary>
		internal static void RunPendingLoads()
		{
			foreach (PendingLoad load in pending.ToArray())
			{
				if (!load.operation.allowSceneActivation) continue;
				pending.Remove(load);
				Scene previous = active;
				Scene loaded = NewScene(load.name);
				if (load.mode == LoadSceneMode.Single)
				{
					UnityEngine.Registry.Clear(true);
					sceneUnloaded?.Invoke(previous);
					active = loaded;
					Time.timeSinceLevelLoad = 0f;
				}
				SceneObjects.Make(load.name);
				load.operation.Complete();
				sceneLoaded?.Invoke(loaded, load.mode);
				if (load.mode == LoadSceneMode.Single)
				{
					activeSceneChanged?.Invoke(previous, active);
					Lifecycle.Broadcast("OnLevelWasLoaded", loaded.buildIndex);
				}
			}
		}

		/// <summary>The first scene, made at once as the player makes it at its start (build index 0).</summary>
		internal static void LoadFirstScene(string sceneName)
		{
			buildOrder[0] = sceneName;
			active = new Scene { handle = nextHandle++, sceneName = sceneName, index = 0 };
			SceneObjects.Make(sceneName);
		}

		internal static void ResetScenes()
		{
			pending.Clear();
			buildOrder.Clear();
			active = NewScene("Main");
			sceneLoaded = null;
			sceneUnloaded = null;
			activeSceneChanged = null;
		}
	}
}
