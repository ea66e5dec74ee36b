/*
 * Requests a named texture, delivering it through the given callback.
 */
namespace com.elroria.warlands.fileLoading.delegates
{
	public delegate void GetTexture2DFromAssetBundleDelegate(string assetName, RetrieveTexture2DFromAssetBundleDelegate texture2DCanBeRetrievedCallback);
}
