// Stand-in for the Unity engine: the frame loop that the engine runs (host/ and tests call it),
// with Time that it advances.
using System;
using System.Diagnostics;

namespace UnityEngine
{
	/// <summary>
	/// Runs the engine's frames: each frame advances Time by FrameSeconds (scaled by Time.timeScale),
	/// calls Start (once, before the first Update) on new behaviours, due Invokes, Update, resumes
	/// coroutines, LateUpdate, runs destroys, then end-of-frame coroutines.
	/// </summary>
	public static class EngineLoop
	{
		/// <summary>Length of one frame in seconds (game time; nothing sleeps).</summary>
		public static float FrameSeconds = 1f / 30f;

		/// <summary>Set by Application.Quit: the host should stop running frames.</summary>
		public static bool QuitRequested { get; internal set; }

		/// <summary>Overrides Application.persistentDataPath (null: the UNITY_PERSISTENT_DATA_PATH
		/// environment variable, else a folder under local app data).</summary>
		public static string PersistentDataPath;

		/// <summary>Overrides the PlayerPrefs file (null: PlayerPrefs.json in persistentDataPath).</summary>
		public static string PlayerPrefsPath;

		private static bool quitSent;
		private static float fixedClock;

		public static void RunFrame()
		{
			Time.frameCount++;
			Time.unscaledDeltaTime = FrameSeconds;
			Time.unscaledTime += FrameSeconds;
			Time.deltaTime = FrameSeconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;

			// What was destroyed since the last frame is gone before a scene load of this frame.
			Registry.RunPendingDestroys();
			SceneManagement.SceneManager.RunPendingLoads();
			Resources.CompletePendingRequests();
			Input.NextFrame();
			Lifecycle.RunStarts();
			for (fixedClock += Time.deltaTime; fixedClock >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f; fixedClock -= Time.fixedDeltaTime)
				Lifecycle.RunUpdates("FixedUpdate");
			Invokes.RunDue();
			Lifecycle.RunUpdates("Update");
			Coroutines.Resume(false);
			Lifecycle.RunUpdates("LateUpdate");
			Registry.RunPendingDestroys();
			Coroutines.Resume(true);
			Registry.RunPendingDestroys();

			if (QuitRequested && !quitSent)
			{
				quitSent = true;
				Lifecycle.Broadcast("OnApplicationQuit", null);
			}
		}

		/// <summary>
		/// A blank placeholder prefab carries none of the parts that the real one wires into its
		/// scripts; they are made as the engine's serializer would give them from a prefab: each unset
		/// serialized reference to a GameObject or a component (an engine one such as Text or Image,
		/// or one of the project's own, whose parts are made in turn) gets a blank child object of its
		/// own, named after the field, and an empty array or list of the project's own components gets
		/// one such item (the template that a view clones). A part that the prefab holds (a child
		/// named after the field, with a component of the field's type) is used instead.
		/// </summary>
		public static void AddBlankParts(Component script)
		{
			AddBlankParts(script, 0);
		}

		private static void AddBlankParts(Component script, int depth)
		{
			foreach (System.Reflection.FieldInfo field in SerializedFields.Fields(script.GetType()))
			{
				System.Type type = field.FieldType;
				object value = field.GetValue(script);
				if (IsPartType(type))
				{
					if (value as Object == null)
						field.SetValue(script, HeldPart(script, field.Name, type, depth) ?? BlankPart(script, field.Name, type, depth));
					continue;
				}
				System.Type item = type.IsArray ? type.GetElementType()
					: type.IsGenericType && type.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>) ? type.GetGenericArguments()[0] : null;
				if (item == null || !IsPartType(item) || item.Assembly == typeof(Object).Assembly || (value != null && ((System.Collections.ICollection)value).Count > 0))
					continue;
				System.Collections.IList items = type.IsArray ? System.Array.CreateInstance(item, 1) : (System.Collections.IList)System.Activator.CreateInstance(type);
				object part = BlankPart(script, field.Name, item, depth);
				if (type.IsArray) items[0] = part;
				else items.Add(part);
				field.SetValue(script, items);
			}
		}

		/// <summary>Makes the start scene's objects at once, as the player does when it starts.</summary>
		public static void LoadFirstScene(string sceneName)
		{
			SceneManagement.SceneManager.LoadFirstScene(sceneName);
		}

		/// <summary>
		/// The application goes to the background (true) or comes back (false): every active
		/// behaviour gets OnApplicationPause, as the engine sends it.
		/// </summary>
		public static void PauseApplication(bool paused)
		{
			Debug.Log(paused ? "Application paused" : "Application resumed");
			Lifecycle.Broadcast("OnApplicationPause", paused);
		}

		/// <summary>A GameObject or component field gets a blank part; a toggle's group does not (it
		/// would tie the toggles together, where an unassigned group leaves each on its own).</summary>
		private static bool IsPartType(System.Type type)
		{
			return !type.IsAbstract && (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)) && type != typeof(UI.ToggleGroup);
		}

		private static object HeldPart(Component owner, string name, System.Type type, int depth)
		{
			Transform held = owner.transform.Find(name);
			if (held == null)
				return null;
			if (type == typeof(GameObject))
				return held.gameObject;
			Component component = held.GetComponent(type);
			if (component != null && type.Assembly != typeof(Object).Assembly && depth < 3)
				AddBlankParts(component, depth + 1);
			return component;
		}

		private static object BlankPart(Component owner, string name, System.Type type, int depth)
		{
			GameObject part = new GameObject(name);
			part.transform.SetParent(owner.transform, false);
			if (type == typeof(GameObject))
				return part;
			if (typeof(Transform).IsAssignableFrom(type))
				return part.transform;
			Component component = part.AddComponent(type);
			if (type.Assembly == typeof(Object).Assembly)
				return component;
			// A prefab's part holds its keys (a localized text its text id): an empty list of strings
			// gets one empty entry.
			foreach (System.Reflection.FieldInfo field in SerializedFields.Fields(type))
				if (field.FieldType == typeof(string[]) && (field.GetValue(component) as string[] ?? new string[0]).Length == 0)
					field.SetValue(component, new[] { string.Empty });
			// A part's own parts, a few levels deep (a part may refer to its own kind).
			if (depth < 3)
				AddBlankParts(component, depth + 1);
			return component;
		}

		public static void RunFrames(int count)
		{
			for (int i = 0; i < count; i++) RunFrame();
		}

		/// <summary>Destroys every object at once and clears scene state, time, PlayerPrefs cache and quit request.</summary>
		public static void Reset()
		{
			Registry.Clear(false);
			Coroutines.Clear();
			Invokes.Clear();
			Time.ResetClock();
			QuitRequested = false;
			quitSent = false;
			fixedClock = 0f;
			SceneManagement.SceneManager.ResetScenes();
			PlayerPrefs.Forget();
			Resources.Clear();
		}
	}

	public static class Time
	{
		private static readonly Stopwatch clock = Stopwatch.StartNew();

		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float fixedTime { get { return time; } }
		public static float maximumDeltaTime { get; set; } = 0.3333333f;
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; internal set; }
		public static int captureFramerate { get; set; }
		public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }

		internal static void ResetClock()
		{
			time = deltaTime = unscaledTime = unscaledDeltaTime = timeSinceLevelLoad = 0f;
			frameCount = 0;
			timeScale = 1f;
		}
	}
}
