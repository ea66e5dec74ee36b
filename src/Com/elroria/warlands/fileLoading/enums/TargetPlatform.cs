/*
 * Platform options for file loading; Standalone is zero, the default value.
 */
namespace com.elroria.warlands.fileLoading.enums
{
	public enum TargetPlatform
	{
		Standalone,
		Windows64,
		MacOs,
		Android,
		IOS,
		MacUniv
	}
}
