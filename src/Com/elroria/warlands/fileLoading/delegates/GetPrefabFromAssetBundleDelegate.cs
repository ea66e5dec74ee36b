/*
 * Requests a named prefab, delivering it through the given callback.
 */
namespace com.elroria.warlands.fileLoading.delegates
{
	public delegate void GetPrefabFromAssetBundleDelegate(string assetName, RetrievePrefabFromAssetBundleDelegate prefabCanBeRetrievedCallback);
}
