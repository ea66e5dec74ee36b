using System.Collections;
using System.Diagnostics;
using System.IO;
using com.elroria.warlands.environment.path.model;
using com.elroria.warlands.fileLoading.delegates;
using com.elroria.warlands.fileLoading.enums;
using com.elroria.warlands.fileLoading.model;
using com.elroria.warlands.fileLoading.signal;
using com.elroria.warlands.fileLoading.vo;
using com.elroria.warlands.utils.helpers;
using strange.extensions.command.impl;
using UnityEngine;

namespace com.elroria.warlands.fileLoading.controller
{
	/// <summary>
	/// Loads one requested file and hands the response to the request's delegate. A request with
	/// a Path loads that path, an environment path pattern (IPathPatterns) filled in; a request
	/// by file name is served from the local cache when the cached version matches the external
	/// one, else from its URL, and is cached when asked. Lower priority requests wait while
	/// higher ones are queued.
	/// </summary>
	public class FileRequestCommand : Command
	{
		[Inject]
		public FileRequestVO FileRequestVO { private get; set; }

		[Inject]
		public FileResponseDelegate ResponseDelegate { private get; set; }

		[Inject]
		public IFileDataModel FileDataModel { private get; set; }

		[Inject]
		public IEnvironmentPathModel EnvironmentPathModel { private get; set; }

		[Inject]
		public AssetBundleRequestSignal AssetBundleRequestSignal { private get; set; }

		public override void Execute()
		{
			if (FileDataModel.IgnoreRequests)
			{
				return;
			}

			Retain();
			FileDataModel.AddFileToPriorityQueue(FileRequestVO);
			CoroutineHelper.StartCoroutine(Load());
		}

		private IEnumerator Load()
		{
			while (FileDataModel.HighestQueuedPriority > FileRequestVO.Priority)
			{
				yield return null;
			}

			bool isAssetBundle = FileRequestVO.FileID == ExternalFileID.AssetBundles;
			bool fromCache = false;
			string url = FileRequestVO.Path != null ? EnvironmentPathModel.ConvertPatternToPath(FileRequestVO.Path) : null;
			if (url == null)
			{
				string localPath = FileDataModel.GetLocalFilePath(FileRequestVO.FileName);
				fromCache = FileRequestVO.IsCachingEnabled && File.Exists(localPath)
					&& FileDataModel.GetLocalVersion(FileRequestVO.FileName) == FileDataModel.GetExternalVersion(FileRequestVO.FileName);
				url = fromCache ? "file://" + localPath : FileDataModel.GetURL(FileRequestVO.FileName);
			}

			Stopwatch watch = Stopwatch.StartNew();
			WWW www = new WWW(url);
			yield return www;
			FileResponseVO response = new FileResponseVO(www, isAssetBundle, (int)watch.ElapsedMilliseconds);
			FileDataModel.RemoveFileFromPriorityQueue(FileRequestVO);

			if (response.Error == null)
			{
				FileDataModel.AddDownloadStats(new DownloadStatsVO(response.URL, response.DownloadDuration, response.FileSize, fromCache));
				if (FileRequestVO.IsCachingEnabled && !fromCache && !isAssetBundle)
				{
					FileDataModel.CacheFile(FileRequestVO.FileName, response.Bytes);
				}
				if (isAssetBundle)
				{
					AssetBundleRequestSignal.Dispatch(FileRequestVO.FileID, response.AssetBundle);
				}
			}
			else
			{
				UnityEngine.Debug.LogWarning("FileRequestCommand: loading " + url + " failed: " + response.Error);
			}

			ResponseDelegate(response);
			Release();
		}
	}
}
