// Stand-in for the Unity engine: Resources, assets (blank placeholders) and PlayerPrefs kept in a file.
// Loads never fail: a prefab is a new empty GameObject, a texture/sprite/clip an empty asset. Data
// the project ships is read from <base directory>/Resources/<path>.json (ScriptableObject) or
// <path>.txt/.json/.xml/.bytes (TextAsset), and a prefab from <base directory>/Resources/Prefabs/<path>.json
// (see SceneObjects).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
	public static class Resources
	{
		/// <summary>Folder of the shipped data; defaults to "Resources" beside the running assembly.</summary>
		public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");

		private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, typeof(GameObject)); }

		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = systemTypeInstance.FullName + ":" + path;
			if (loaded.TryGetValue(key, out Object cached) && cached) return cached;
			Object asset = Create(path, systemTypeInstance);
			loaded[key] = asset;
			return asset;
		}

		public static T[] LoadAll<T>(string path) where T : Object { return new[] { Load<T>(path) }; }

		public static Object[] LoadAll(string path) { return new[] { Load(path) }; }

		public static Object[] LoadAll(string path, Type systemTypeInstance) { return new[] { Load(path, systemTypeInstance) }; }

		public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(GameObject)); }

		public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }

		public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest(Load(path, type)); }

		public static void UnloadAsset(Object assetToUnload) { }

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

		public static T GetBuiltinResource<T>(string path) where T : Object { return Load<T>(path); }

		/// <summary>The asset for a path: shipped data when present, else a blank placeholder of the asked type.</summary>
		internal static Object Create(string path, Type type)
		{
			string baseName = Path.Combine(Root, path.Replace('\\', '/'));
			string name = Path.GetFileName(path);
			if (typeof(TextAsset).IsAssignableFrom(type))
			{
				foreach (string ext in new[] { ".txt", ".json", ".xml", ".bytes", ".csv", ".html", ".yaml" })
					if (File.Exists(baseName + ext))
						return new TextAsset(File.ReadAllBytes(baseName + ext)) { name = name };
			}
			if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract)
			{
				ScriptableObject so = (ScriptableObject)SerializedFields.New(type);
				so.RawName = name;
				if (File.Exists(baseName + ".json"))
				{
					JObject json;
					using (JsonTextReader reader = new JsonTextReader(new StreamReader(baseName + ".json", Encoding.UTF8)))
						json = JObject.Load(reader);
					SerializedFields.FillFromJson(so, json, 0);
				}
				// A loaded asset has no null serializable class, array or list field, as with the engine.
				SerializedFields.CreateMissingSerializableFields(so, 0);
				Lifecycle.Invoke(so, "Awake");
				Lifecycle.Invoke(so, "OnEnable");
				return so;
			}
			string prefabFile = Path.Combine(Root, "Prefabs", path.Replace('\\', '/') + ".json");
			if ((type == typeof(Object) || type == typeof(GameObject)) && File.Exists(prefabFile))
				return SceneObjects.MakePrefab(prefabFile);
			return Placeholder(type, name);
		}

		/// <summary>A blank asset of the type (a new inactive-free empty GameObject for prefabs).</summary>
		internal static Object Placeholder(Type type, string name)
		{
			if (type == typeof(Object) || type == typeof(GameObject))
			{
				GameObject prefab = new GameObject(name, true);
				prefab.isAsset = true;
				prefab.SetActiveSilently(true);
				Registry.objects.Remove(prefab); // a prefab is an asset, not part of the scene
				return prefab;
			}
			if (typeof(Component).IsAssignableFrom(type))
			{
				GameObject prefab = (GameObject)Placeholder(typeof(GameObject), name);
				return type.IsAbstract ? null : prefab.AddComponent(type);
			}
			if (type.IsAbstract) return null;
			Object asset = (Object)SerializedFields.New(type);
			asset.RawName = name;
			return asset;
		}

		internal static void Clear() { loaded.Clear(); }
	}

	public class TextAsset : Object
	{
		private readonly byte[] data;

		public TextAsset() : this("") { }
		public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? ""); }
		internal TextAsset(byte[] bytes) { data = bytes; }

		public string text { get { return Encoding.UTF8.GetString(data); } }
		public byte[] bytes { get { return data; } }
		public override string ToString() { return text; }
	}

	/// <summary>Done at once, except a scene load, which is done when the next frame has loaded the scene.</summary>
	public class AsyncOperation : YieldInstruction
	{
		internal bool done = true;

		public event Action<AsyncOperation> completed;
		public bool isDone { get { return done; } }
		public float progress { get { return done ? 1f : 0.9f; } }
		public int priority { get; set; }
		public bool allowSceneActivation { get; set; } = true;

		internal void Complete()
		{
			done = true;
			completed?.Invoke(this);
		}
	}

	public sealed class ResourceRequest : AsyncOperation
	{
		internal ResourceRequest(Object asset) { this.asset = asset; }
		public Object asset { get; }
	}

	/// <summary>Small settings kept in a JSON file (EngineLoop.PlayerPrefsPath, else PlayerPrefs.json in persistentDataPath).</summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, JToken> values;
		private static string loadedFrom;

		private static string FilePath { get { return EngineLoop.PlayerPrefsPath ?? Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		private static Dictionary<string, JToken> Values
		{
			get
			{
				string path = FilePath;
				if (values != null && loadedFrom == path) return values;
				values = new Dictionary<string, JToken>();
				loadedFrom = path;
				if (File.Exists(path))
				{
					try
					{
						foreach (KeyValuePair<string, JToken> p in JObject.Parse(File.ReadAllText(path))) values[p.Key] = p.Value;
					}
					catch (JsonException e) { Debug.LogWarning("PlayerPrefs file " + path + " unreadable: " + e.Message); }
				}
				return values;
			}
		}

		public static void SetInt(string key, int value) { Set(key, new JValue(value)); }
		public static void SetFloat(string key, float value) { Set(key, new JValue(value)); }
		public static void SetString(string key, string value) { Set(key, new JValue(value ?? "")); }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out JToken t) && t.Type == JTokenType.Integer ? t.Value<int>() : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return Values.TryGetValue(key, out JToken t) && t.Type == JTokenType.Float ? t.Value<float>() : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out JToken t) && t.Type == JTokenType.String ? t.Value<string>() : defaultValue; }

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
		public static void DeleteAll() { Values.Clear(); Save(); }

		/// <summary>Writes the file (every Set also writes it, as the engine keeps prefs across crashes).</summary>
		public static void Save()
		{
			JObject o = new JObject();
			foreach (KeyValuePair<string, JToken> p in Values) o[p.Key] = p.Value;
			string path = FilePath;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			File.WriteAllText(path, o.ToString());
		}

		private static void Set(string key, JToken value)
		{
			Values[key] = value;
			Save();
		}

		/// <summary>Drops the in-memory copy so the file is read again (EngineLoop.Reset).</summary>
		internal static void Forget() { values = null; loadedFrom = null; }
	}
}
