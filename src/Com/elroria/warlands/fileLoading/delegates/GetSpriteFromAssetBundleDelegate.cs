/*
 * Requests a named sprite, delivering it through the given callback.
 */
namespace com.elroria.warlands.fileLoading.delegates
{
	public delegate void GetSpriteFromAssetBundleDelegate(string assetName, RetrieveSpriteFromAssetBundleDelegate spriteCanBeRetrievedCallback);
}
