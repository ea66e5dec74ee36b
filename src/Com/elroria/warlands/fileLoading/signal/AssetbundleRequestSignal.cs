/*
 * Signal carrying an external file ID together with an asset bundle.
 */
using com.elroria.warlands.fileLoading.enums;
using UnityEngine;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.fileLoading.signal
{
	public class AssetBundleRequestSignal : Signal<ExternalFileID, AssetBundle>
	{
	}
}
