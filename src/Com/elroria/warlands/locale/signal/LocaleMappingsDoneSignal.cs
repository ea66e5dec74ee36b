/*
 * Parameterless signal that LocaleInitCommand binds its init sequence to.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.locale.signal
{
	public class LocaleMappingsDoneSignal : Signal
	{
	}
}
