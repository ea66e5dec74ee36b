/*
 * Maps external file IDs to the path and version of each file. Unknown IDs are answered with empty
 * strings.
 */
using System.Collections.Generic;

namespace com.elroria.warlands.fileLoading.vo.assetVersionJson
{
	public class AssetVersionJsonVO
	{
		public AssetVersionJsonVO()
		{
			Files = new Dictionary<string, VersionedFileVO>();
		}

		public Dictionary<string, VersionedFileVO> Files { get; set; }

		public string GetVersionByExternalFileID(string externalFileId)
		{
			VersionedFileVO file;
			// A missing ID yields an empty string, not null.
			return Files.TryGetValue(externalFileId, out file) ? file.Version : string.Empty;
		}

		public string GetPathByExternalFileID(string externalFileId)
		{
			VersionedFileVO file;
			return Files.TryGetValue(externalFileId, out file) ? file.Path : string.Empty;
		}

		public bool ContainsFileWithPath(string path)
		{
			// The lookup scans every entry and uses an exact, case-sensitive string comparison.
			foreach (var file in Files.Values)
			{
				if (path == file.Path)
				{
					return true;
				}
			}
			return false;
		}
	}
}
