/*
 * StrangeIoC signal carrying a single int value to its listeners.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.expansion
{
    public class ShowExpansionArrowsSignal : Signal<int>
    {
    }
}
