/*
 * Groups a key with its remote path, local path and one more alternative path.
 */
namespace com.elroria.warlands.fileLoading.vo
{
	public struct PathTemplateVO
	{
		public string Key { get; set; }
		public string Path { get; set; }
		public string LocalPath { get; set; }
		public string HockeyAppPath { get; set; }
	}
}
