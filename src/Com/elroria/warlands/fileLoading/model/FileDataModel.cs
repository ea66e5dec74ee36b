/*
 * Keeps the state that file requests share: external versions parsed from the configuration and
 * asset version files, the versions of cached files, a priority queue of pending requests, and
 * download statistics. FileRequestCommand queues each request and serves it from the cache only
 * when GetLocalVersion equals GetExternalVersion; otherwise it uses GetURL. After a download it
 * calls CacheFile. Both parse methods start from empty, so a second call replaces earlier data
 * instead of merging with it.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using com.elroria.warlands.environment.path.model;
using com.elroria.warlands.fileLoading.config;
using com.elroria.warlands.fileLoading.enums;
using com.elroria.warlands.fileLoading.vo;
using com.elroria.warlands.fileLoading.vo.assetVersionJson;
using UnityEngine;

namespace com.elroria.warlands.fileLoading.model
{
	/// <summary>
	/// Version files are JSON objects: the external ones map each file id to {"path", "version"},
	/// the local one maps each cached file name to the version that was cached. Cached files and
	/// the local version file live in the persistent data path.
	/// </summary>
	public class FileDataModel : IFileDataModel
	{
		/// <summary>
		/// Shared by all requests; HighestQueuedPriority lets a lower priority request wait until
		/// the higher ones are removed.
		/// </summary>
		private readonly PriorityQueue priorityQueue = new PriorityQueue();
		private readonly Dictionary<string, string> localVersions = new Dictionary<string, string>();

		public FileDataModel()
		{
			ExternalVersions = new AssetVersionJsonVO();
			DownloadStats = new List<DownloadStatsVO>();
		}

		[Inject]
		public IEnvironmentPathModel EnvironmentPathModel { private get; set; }

		public FileDownloadPriority HighestQueuedPriority
		{
			get { return priorityQueue.HighestQueuedPriority; }
		}

		public bool IsInitialized { get; set; }

		public bool IgnoreRequests { get; set; }

		public string LocalVersionFileName
		{
			get { return "localVersions.json"; }
		}

		public List<DownloadStatsVO> DownloadStats { get; private set; }

		public AssetVersionJsonVO ExternalVersions { get; private set; }

		public AssetBundlesSelectedConfiguration SelectedABConfiguration { get; set; }

		public void ParseExternalVersionFiles(string configVersionJson, string assetVersionJson)
		{
			// Configuration entries go in first and asset entries second, so an id listed in both
			// keeps the asset entry.
			ExternalVersions = new AssetVersionJsonVO();
			AddVersionedFiles(configVersionJson);
			AddVersionedFiles(assetVersionJson);
		}

		private void AddVersionedFiles(string json)
		{
			// A result that is not a JSON object leaves the set empty.
			Hashtable files = JSON.JsonDecode(json ?? string.Empty) as Hashtable;
			if (files == null)
			{
				return;
			}
			foreach (DictionaryEntry entry in files)
			{
				Hashtable file = entry.Value as Hashtable;
				if (file != null)
				{
					// Values that are not objects are skipped, and a missing path or version
					// becomes null.
					ExternalVersions.Files[(string)entry.Key] = new VersionedFileVO(file["path"] as string, file["version"] as string);
				}
			}
		}

		public void ParseLocalVersionFile(string text)
		{
			localVersions.Clear();
			Hashtable versions = JSON.JsonDecode(text ?? string.Empty) as Hashtable;
			if (versions == null)
			{
				return;
			}
			foreach (DictionaryEntry entry in versions)
			{
				localVersions[(string)entry.Key] = entry.Value as string;
			}
		}

		public void CacheFile(string fileName, byte[] data)
		{
			string path = GetLocalFilePath(fileName);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllBytes(path, data);

			// The recorded version is the external one at caching time. When the external version
			// later changes, the two differ and FileRequestCommand downloads the file again.
			localVersions[fileName] = GetExternalVersion(fileName);
			// The whole local version file is rewritten on each call and holds every entry of
			// localVersions.
			File.WriteAllText(GetLocalFilePath(LocalVersionFileName), JSON.JsonEncode(new Hashtable(localVersions)));
		}

		/// <summary>
		/// The file's versioned path, or its name when no version file lists it, below the
		/// environment's asset root.
		/// </summary>
		public string GetURL(string fileName)
		{
			string path = ExternalVersions.GetPathByExternalFileID(fileName);
			// Example: "a.json", listed in neither version file, resolves to the asset root folder
			// path plus "/a.json".
			if (string.IsNullOrEmpty(path))
			{
				path = fileName;
			}
			return EnvironmentPathModel.ConvertPatternToPath(EnvironmentPathModel.Environment.PathPatterns.AssetRootFolder) + "/" + path;
		}

		public string GetLocalFilePath(string relativeFilePath)
		{
			return Path.Combine(Application.persistentDataPath, relativeFilePath);
		}

		public string GetExternalVersion(string fileName)
		{
			return ExternalVersions.GetVersionByExternalFileID(fileName);
		}

		/// <summary>
		/// Empty for a file that was never cached.
		/// </summary>
		public string GetLocalVersion(string fileName)
		{
			string version;
			return localVersions.TryGetValue(fileName, out version) ? version : string.Empty;
		}

		public void AddFileToPriorityQueue(FileRequestVO fileRequestVo)
		{
			priorityQueue.Add(fileRequestVo);
		}

		public void RemoveFileFromPriorityQueue(FileRequestVO fileRequestVo)
		{
			priorityQueue.Remove(fileRequestVo);
		}

		public void AddDownloadStats(DownloadStatsVO stats)
		{
			DownloadStats.Add(stats);
		}
	}
}
