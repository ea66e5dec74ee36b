/*
 * StrangeIoC signal without payload that simply notifies its listeners.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.expansion
{
    public class UpdateGridSignal : Signal
    {
    }
}
