/*
 * StrangeIoC signal without parameters, dispatched with no arguments.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.responce
{
	public class SelectionServerResponseArrivedSignal : Signal
    {
    }
}
