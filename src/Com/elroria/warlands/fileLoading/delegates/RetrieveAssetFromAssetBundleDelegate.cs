/*
 * Receives an asset of type T once it can be retrieved.
 */
namespace com.elroria.warlands.fileLoading.delegates
{
    public delegate void RetrieveAssetFromAssetBundleDelegate<T>(T asset);
}
