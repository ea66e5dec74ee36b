/*
 * Immutable record of one download: its URL, how long it took in milliseconds, its size in bytes,
 * and whether it was served from cache.
 */
namespace com.elroria.warlands.fileLoading.vo
{
	public struct DownloadStatsVO
	{
		public readonly string URL;
		public readonly int DownloadDurationInMilliseconds;
		public readonly int FileSizeInBytes;
		public readonly bool LoadedFromCache;

		public DownloadStatsVO(string url, int downloadDurationInMilliseconds, int fileSizeInBytes, bool loadedFromCache)
		{
			URL = url;
			DownloadDurationInMilliseconds = downloadDurationInMilliseconds;
			FileSizeInBytes = fileSizeInBytes;
			LoadedFromCache = loadedFromCache;
		}
	}
}
