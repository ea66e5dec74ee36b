/*
 * Requests a named asset of type T, answering through the supplied callback.
 */
namespace com.elroria.warlands.fileLoading.delegates
{
    public delegate void GetAssetFromAssetBundleDelegate<T>(string assetName, RetrieveAssetFromAssetBundleDelegate<T> assetCanBeRetrievedCallback);
}
