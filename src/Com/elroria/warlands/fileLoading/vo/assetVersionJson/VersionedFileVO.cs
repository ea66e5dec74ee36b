/*
 * Holds a file's path together with its version string.
 */
namespace com.elroria.warlands.fileLoading.vo.assetVersionJson
{
	public class VersionedFileVO 
	{
		public VersionedFileVO(string path, string version)
		{
			Path = path;
			Version = version;
		}
		
		public string Path { get; set; }
		public string Version { get; set; }
	}
}
