/*
 * Parameterless signal that device-locale command sequences bind to and dispatch once.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.locale.signal
{
	public class LocaleInitializedSignal : Signal
	{
	}
}
