// Stand-in for the Unity engine: WWW, UnityWebRequest and asset bundles. There is no network: a
// request to a remote address finishes at once with an error; a file:// address is read from disk.
// Asset bundles are blank: every asset asked of them is a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	internal static class LocalFetch
	{
		internal const string NoNetwork = "Cannot connect to destination host";

		/// <summary>The bytes of a file:// (or plain path) address; an error for anything else.</summary>
		internal static byte[] Get(string url, out string error)
		{
			error = null;
			try
			{
				string path = null;
				if (url != null && url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) path = new Uri(url).LocalPath;
				else if (url != null && !url.Contains("://")) path = url;
				if (path == null) { error = NoNetwork; return null; }
				if (!File.Exists(path)) { error = "Couldn't open file " + path; return null; }
				return File.ReadAllBytes(path);
			}
			catch (Exception e) when (e is IOException || e is UriFormatException || e is UnauthorizedAccessException)
			{
				error = e.Message;
				return null;
			}
		}
	}

	public class WWW : CustomYieldInstruction, IDisposable
	{
		private readonly byte[] data;

		public WWW(string url) : this(url, (byte[])null) { }
		public WWW(string url, WWWForm form) : this(url, form?.data) { }
		/// <summary>
		/// Both postData and the headers overload are ignored, so every WWW reads the address like
		/// a GET and finishes inside the constructor; Unity sends postData as a POST and completes
		/// the download over later frames.
		/// </summary>
		public WWW(string url, byte[] postData) { this.url = url; data = LocalFetch.Get(url, out string e); error = e; }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers) : this(url, postData) { }

		public string url { get; private set; }
		public string error { get; private set; }
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
		public float uploadProgress { get { return 1f; } }
		public int bytesDownloaded { get { return data != null ? data.Length : 0; } }
		public byte[] bytes { get { return data ?? new byte[0]; } }
		public string text { get { return data != null ? Encoding.UTF8.GetString(data) : ""; } }
		/// <summary>
		/// Always empty, unlike Unity, which fills this with the headers of the response.
		/// </summary>
		public Dictionary<string, string> responseHeaders { get { return new Dictionary<string, string>(); } }
		public Texture2D texture { get { Texture2D t = new Texture2D(2, 2); t.LoadImage(bytes); return t; } }
		public Texture2D textureNonReadable { get { return texture; } }
		/// <summary>
		/// A blank clip whatever the bytes hold, where Unity decodes the downloaded audio.
		/// </summary>
		public AudioClip audioClip { get { return new AudioClip(); } }
		public AssetBundle assetBundle { get { return data != null ? new AssetBundle { RawName = Path.GetFileName(url) } : null; } }
		public ThreadPriority threadPriority { get; set; }
		public override bool keepWaiting { get { return false; } }

		/// <summary>
		/// Version, hash and crc are all ignored and nothing is cached, so each call reads the
		/// address again; Unity keeps bundles in its cache and checks the crc.
		/// </summary>
		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
		public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(url); }
		public static WWW LoadFromCacheOrDownload(string url, Hash128 hash) { return new WWW(url); }
		public static WWW LoadFromCacheOrDownload(string url, Hash128 hash, uint crc) { return new WWW(url); }
		public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? ""); }
		public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s ?? ""); }
		public void Dispose() { }
	}

	public class WWWForm
	{
		private readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		/// <summary>
		/// Always reports urlencoded, and AddBinaryData only adds a base64 text field; Unity
		/// switches the form to multipart/form-data once binary data is added.
		/// </summary>
		public Dictionary<string, string> headers { get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; } }
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
		public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null) { AddField(fieldName, Convert.ToBase64String(contents)); }

		public byte[] data
		{
			get
			{
				List<string> parts = new List<string>();
				foreach (var f in fields) parts.Add(Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value ?? ""));
				return Encoding.UTF8.GetBytes(string.Join("&", parts));
			}
		}
	}

	public struct Hash128
	{
		private readonly string text;
		private Hash128(string text) { this.text = text; }
		public bool isValid { get { return !string.IsNullOrEmpty(text); } }
		public static Hash128 Parse(string hashString) { return new Hash128(hashString); }
		public override string ToString() { return text ?? "00000000000000000000000000000000"; }
	}

	/// <summary>A loaded bundle: its assets are blank placeholders of the asked type.</summary>
	public class AssetBundle : Object
	{
		private bool unloaded;

		public bool isStreamedSceneAssetBundle { get { return false; } }
		public Object mainAsset { get { return LoadAsset(RawName); } }

		public static AssetBundle LoadFromFile(string path) { return File.Exists(path) ? new AssetBundle { RawName = Path.GetFileName(path) } : null; }
		public static AssetBundle LoadFromMemory(byte[] binary) { return binary != null && binary.Length > 0 ? new AssetBundle() : null; }
		public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return new AssetBundleCreateRequest(LoadFromFile(path)); }
		public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { return new AssetBundleCreateRequest(LoadFromMemory(binary)); }
		/// <summary>
		/// Always empty even while bundles exist, unlike Unity, which lists every loaded bundle.
		/// </summary>
		public static AssetBundle[] GetAllLoadedAssetBundles() { return new AssetBundle[0]; }
		public static void UnloadAllAssetBundles(bool unloadAllObjects) { }

		/// <summary>
		/// True for any name until Unload, while Unity answers by the bundle's real contents.
		/// </summary>
		public bool Contains(string name) { return !unloaded; }
		public string[] GetAllAssetNames() { return new string[0]; }
		public string[] GetAllScenePaths() { return new string[0]; }
		public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
		public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
		/// <summary>
		/// Any name yields a placeholder here, whereas Unity returns null for an asset the bundle
		/// lacks; unloadAllLoadedObjects on Unload is ignored too, where Unity with true also
		/// destroys assets already loaded.
		/// </summary>
		public Object LoadAsset(string name, Type type) { return unloaded ? null : Resources.Placeholder(type, Path.GetFileNameWithoutExtension(name ?? "")); }
		public AssetBundleRequest LoadAssetAsync(string name) { return new AssetBundleRequest(LoadAsset(name)); }
		public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object { return new AssetBundleRequest(LoadAsset<T>(name)); }
		public AssetBundleRequest LoadAssetAsync(string name, Type type) { return new AssetBundleRequest(LoadAsset(name, type)); }
		public Object[] LoadAllAssets() { return new Object[0]; }
		public T[] LoadAllAssets<T>() where T : Object { return new T[0]; }
		public Object[] LoadAllAssets(Type type) { return new Object[0]; }
		public AssetBundleRequest LoadAllAssetsAsync() { return new AssetBundleRequest(null); }
		public void Unload(bool unloadAllLoadedObjects) { unloaded = true; }
	}

	public class AssetBundleManifest : Object
	{
		public string[] GetAllAssetBundles() { return new string[0]; }
		public string[] GetAllAssetBundlesWithVariant() { return new string[0]; }
		public string[] GetAllDependencies(string assetBundleName) { return new string[0]; }
		public string[] GetDirectDependencies(string assetBundleName) { return new string[0]; }
		/// <summary>
		/// The bundle name itself becomes the hash text, not a hash stored in a manifest as Unity
		/// gives.
		/// </summary>
		public Hash128 GetAssetBundleHash(string assetBundleName) { return Hash128.Parse(assetBundleName); }
	}

	public class AssetBundleCreateRequest : AsyncOperation
	{
		internal AssetBundleCreateRequest(AssetBundle bundle) { assetBundle = bundle; }
		public AssetBundle assetBundle { get; }
	}

	public class AssetBundleRequest : AsyncOperation
	{
		internal AssetBundleRequest(Object asset) { this.asset = asset; }
		public Object asset { get; }
		public Object[] allAssets { get { return asset != null ? new[] { asset } : new Object[0]; } }
	}
}

namespace UnityEngine.Networking
{
	public class DownloadHandler : IDisposable
	{
		internal byte[] received;
		public byte[] data { get { return received; } }
		public string text { get { return received != null ? Encoding.UTF8.GetString(received) : null; } }
		public bool isDone { get { return true; } }
		public void Dispose() { }
	}

	public sealed class DownloadHandlerBuffer : DownloadHandler { }

	public class UploadHandler : IDisposable
	{
		public byte[] data { get; protected set; }
		public string contentType { get; set; }
		public void Dispose() { }
	}

	public sealed class UploadHandlerRaw : UploadHandler
	{
		public UploadHandlerRaw(byte[] data) { this.data = data; }
	}

	public class UnityWebRequestAsyncOperation : AsyncOperation
	{
		internal UnityWebRequestAsyncOperation(UnityWebRequest request) { webRequest = request; }
		public UnityWebRequest webRequest { get; }
	}

	/// <summary>Completes at once: file:// addresses are read, anything else fails with a network error.</summary>
	public class UnityWebRequest : IDisposable
	{
		public const string kHttpVerbGET = "GET";
		public const string kHttpVerbPOST = "POST";
		public const string kHttpVerbPUT = "PUT";
		public const string kHttpVerbDELETE = "DELETE";
		public const string kHttpVerbHEAD = "HEAD";

		private readonly Dictionary<string, string> requestHeaders = new Dictionary<string, string>();

		public UnityWebRequest() { }
		public UnityWebRequest(string url) { this.url = url; }
		public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
		public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler) { this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler; }

		public string url { get; set; }
		public string method { get; set; } = kHttpVerbGET;
		public int timeout { get; set; }
		public bool chunkedTransfer { get; set; }
		public DownloadHandler downloadHandler { get; set; }
		public UploadHandler uploadHandler { get; set; }
		public string error { get; private set; }
		public long responseCode { get; private set; }
		public bool isDone { get; private set; }
		public bool isNetworkError { get; private set; }
		/// <summary>
		/// responseCode is only ever 200 or 0 here, so this is never true, unlike Unity, where a
		/// server status of 400 or more sets it.
		/// </summary>
		public bool isHttpError { get { return responseCode >= 400; } }
		public float downloadProgress { get { return isDone ? 1f : 0f; } }
		public float uploadProgress { get { return isDone ? 1f : 0f; } }
		public ulong downloadedBytes { get { return (ulong)(downloadHandler?.received?.Length ?? 0); } }

		public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null); }
		public static UnityWebRequest Post(string uri, string postData) { return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(Encoding.UTF8.GetBytes(postData ?? ""))); }
		public static UnityWebRequest Post(string uri, WWWForm formData) { return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(formData.data)); }
		public static UnityWebRequest Put(string uri, byte[] bodyData) { return new UnityWebRequest(uri, kHttpVerbPUT, new DownloadHandlerBuffer(), new UploadHandlerRaw(bodyData)); }
		public static UnityWebRequest Delete(string uri) { return new UnityWebRequest(uri, kHttpVerbDELETE); }
		public static UnityWebRequest Head(string uri) { return new UnityWebRequest(uri, kHttpVerbHEAD); }

		public void SetRequestHeader(string name, string value) { requestHeaders[name] = value; }
		public string GetRequestHeader(string name) { return requestHeaders.TryGetValue(name, out string v) ? v : null; }
		public string GetResponseHeader(string name) { return null; }
		public Dictionary<string, string> GetResponseHeaders() { return new Dictionary<string, string>(); }

		public UnityWebRequestAsyncOperation SendWebRequest()
		{
			// Method, upload body, request headers and timeout are ignored and the result is ready
			// before this returns; Unity sends them and finishes over later frames.
			byte[] data = LocalFetch.Get(url, out string e);
			error = e;
			isNetworkError = e != null;
			responseCode = e == null ? 200 : 0;
			if (downloadHandler != null) downloadHandler.received = data;
			isDone = true;
			return new UnityWebRequestAsyncOperation(this);
		}

		public AsyncOperation Send() { return SendWebRequest(); }
		public void Abort() { }
		public void Dispose() { }
	}
}

namespace UnityEngine.Networking.NetworkSystem
{
	/// <summary>A network message carrying a string (the engine's networking message type).</summary>
	public class StringMessage
	{
		public string value;
		public StringMessage() { }
		public StringMessage(string v) { value = v; }
	}
}
