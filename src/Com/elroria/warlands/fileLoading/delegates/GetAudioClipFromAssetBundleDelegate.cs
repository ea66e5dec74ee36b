/*
 * Requests a named audio clip, delivering it through the given callback.
 */
namespace com.elroria.warlands.fileLoading.delegates
{
	public delegate void GetAudioClipFromAssetBundleDelegate(string assetName, RetrieveAudioClipFromAssetBundleDelegate audioClipCanBeRetrievedCallback);
}
