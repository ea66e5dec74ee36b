/*
 * StrangeIoC signal with no payload; listeners react to dispatch alone.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.expansion
{
    public class HideExpansionArrowsSignal : Signal
    {
    }
}
