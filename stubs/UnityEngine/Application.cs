// Stand-in for the Unity engine: Application (running in the editor of this OS), RuntimePlatform,
// SystemLanguage, NetworkReachability.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceived;
		public static event LogCallback logMessageReceivedThreaded;

		/// <summary>
		/// Always an editor value picked by the host OS; this stub never reports a player or mobile
		/// platform.
		/// </summary>
		public static RuntimePlatform platform
		{
			get
			{
				if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) return RuntimePlatform.WindowsEditor;
				if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX)) return RuntimePlatform.OSXEditor;
				return RuntimePlatform.LinuxEditor;
			}
		}

		public static bool isEditor { get { return true; } }
		public static bool isPlaying { get { return true; } }
		public static bool isMobilePlatform { get { return false; } }
		public static bool isFocused { get { return true; } }
		public static bool runInBackground { get; set; } = true;
		public static int targetFrameRate { get; set; } = -1;
		public static string version { get; set; } = "1.0";
		public static string productName { get; set; } = "Game";
		public static string companyName { get; set; } = "DefaultCompany";
		public static string identifier { get; set; } = "com.DefaultCompany.Game";
		public static string bundleIdentifier { get { return identifier; } }
		public static string unityVersion { get { return "5.6.0f3"; } }
		public static string absoluteURL { get { return ""; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;

		/// <summary>Where the project keeps its own files: EngineLoop.PersistentDataPath, else the
		/// UNITY_PERSISTENT_DATA_PATH environment variable, else a folder under local app data.</summary>
		public static string persistentDataPath
		{
			get
			{
				string path = EngineLoop.PersistentDataPath ?? Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(path))
					path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), companyName, productName);
				Directory.CreateDirectory(path);
				return path;
			}
		}

		/// <summary>
		/// The running program's folder, not the Assets or Data folder that Unity gives.
		/// </summary>
		public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }
		public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }
		public static string temporaryCachePath { get { string p = Path.Combine(Path.GetTempPath(), companyName, productName); Directory.CreateDirectory(p); return p; } }

		/// <summary>
		/// Only sets the flag that the host reads to stop running frames, whereas Unity ignores
		/// Quit in the editor.
		/// </summary>
		public static void Quit() { EngineLoop.QuitRequested = true; }

		/// <summary>No browser here: the address is only logged.</summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }

		public static void RegisterLogCallback(LogCallback handler) { logMessageReceived += handler; }
		public static void RegisterLogCallbackThreaded(LogCallback handler) { logMessageReceivedThreaded += handler; }

		internal static void RaiseLog(string condition, string stackTrace, LogType type)
		{
			// Both handlers run at once on the logging thread, threaded first; unlike Unity,
			// logMessageReceived also fires for logs from other threads.
			LogCallback main = logMessageReceived, threaded = logMessageReceivedThreaded;
			if (main == null && threaded == null) return;
			stackTrace = stackTrace ?? Environment.StackTrace;
			threaded?.Invoke(condition, stackTrace, type);
			main?.Invoke(condition, stackTrace, type);
		}
	}

	public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum RuntimePlatform
	{
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
		LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17, WSAPlayerX86 = 18, WSAPlayerX64 = 19, WSAPlayerARM = 20,
		PS4 = 25, XboxOne = 27, tvOS = 31, Switch = 32
	}

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
		Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian,
		Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
		Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified,
		ChineseTraditional, Unknown, Hungarian = 18
	}
}
