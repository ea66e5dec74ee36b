/*
 * Receives a Sprite, the answer to a named sprite request.
 */
using UnityEngine;

namespace com.elroria.warlands.fileLoading.delegates
{
	public delegate void RetrieveSpriteFromAssetBundleDelegate(Sprite sprite);
}
