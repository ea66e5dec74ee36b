/*
 * Requests named XML, delivering its text as a string to the callback.
 */
namespace com.elroria.warlands.fileLoading.delegates
{
    public delegate void GetXmlFromAssetBundleDelegate(string assetName, RetrieveXmlFromAssetBundleDelegate xmlCanBeRetrievedCallback);
}
