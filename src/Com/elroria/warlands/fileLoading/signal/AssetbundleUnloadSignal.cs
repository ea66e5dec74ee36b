/*
 * Signal carrying a string together with a boolean flag.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.fileLoading.signal
{
	public class AssetBundleUnloadSignal : Signal<string, bool>
	{
	}
}
