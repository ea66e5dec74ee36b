/*
 * Receives a GameObject prefab, the answer to a named prefab request.
 */
using UnityEngine;

namespace com.elroria.warlands.fileLoading.delegates
{
	public delegate void RetrievePrefabFromAssetBundleDelegate(GameObject prefab);
}
