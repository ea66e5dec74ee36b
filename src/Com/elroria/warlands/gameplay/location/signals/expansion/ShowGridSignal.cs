/*
 * StrangeIoC signal carrying a single bool to each listener.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.expansion
{
    public class ShowGridSignal: Signal<bool>
    {
    }
}
