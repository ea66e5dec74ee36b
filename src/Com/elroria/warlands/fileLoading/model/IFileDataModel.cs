/*
 * Contract for file-loading state: it parses the external config and asset version texts and the
 * local version text, maps file names to URLs, local paths and versions, and caches downloaded
 * bytes. File requests go into a priority queue, and the highest priority still queued can be
 * read. It also gathers download statistics and holds settable flags for initialization and
 * ignoring requests, plus the selected asset bundle configuration.
 */
using System.Collections.Generic;
using com.elroria.warlands.fileLoading.enums;
using com.elroria.warlands.fileLoading.vo;
using com.elroria.warlands.fileLoading.vo.assetVersionJson;
using com.elroria.warlands.fileLoading.config;

namespace com.elroria.warlands.fileLoading.model
{
	public interface IFileDataModel 
	{
		FileDownloadPriority HighestQueuedPriority { get; }
		bool IsInitialized { get; set; }
		bool IgnoreRequests { get; set; }
		string LocalVersionFileName { get; }
	    List<DownloadStatsVO> DownloadStats { get; }
	    void ParseExternalVersionFiles(string configVersionJson, string assetVersionJson);
		void ParseLocalVersionFile(string text);
		void CacheFile(string fileName, byte[] data);
		string GetURL(string fileName);
		string GetLocalFilePath(string relativeFilePath);
		string GetExternalVersion(string fileName);
		string GetLocalVersion(string fileName);
		void AddFileToPriorityQueue(FileRequestVO fileRequestVo);
		void RemoveFileFromPriorityQueue(FileRequestVO fileRequestVo);
        AssetVersionJsonVO ExternalVersions { get; }
        void AddDownloadStats(DownloadStatsVO stats);
		AssetBundlesSelectedConfiguration SelectedABConfiguration { get; set; }
	}
}
