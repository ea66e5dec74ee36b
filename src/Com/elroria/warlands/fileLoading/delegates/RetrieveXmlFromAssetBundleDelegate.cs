/*
 * Receives XML as a string, the answer to a named XML request.
 */
namespace com.elroria.warlands.fileLoading.delegates
{
    public delegate void RetrieveXmlFromAssetBundleDelegate(string xml);
}
