using com.elroria.warlands.fileLoading.vo;

namespace com.elroria.warlands.fileLoading.delegates
{
	/// <summary>
	/// Defines a method which responds to a download of a file
	/// </summary>
	public delegate void FileResponseDelegate(FileResponseVO fileResponseVo);
}
