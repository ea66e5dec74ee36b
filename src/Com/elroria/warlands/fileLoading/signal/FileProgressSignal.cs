/*
 * Signal carrying a string together with a float value.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.fileLoading.signal
{
	internal class FileProgressSignal : Signal<string, float>
	{
	}
}
