/*
 * Receives a Texture2D, the answer to a named texture request.
 */
using UnityEngine;

namespace com.elroria.warlands.fileLoading.delegates
{
	public delegate void RetrieveTexture2DFromAssetBundleDelegate(Texture2D sprite);
}
