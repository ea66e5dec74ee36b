/*
 * Parameterless signal announcing that a hero cave's occupant or timer changed.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.heroCave.signal
{
	public class HeroCaveStateChangedSignal: Signal { }
}
