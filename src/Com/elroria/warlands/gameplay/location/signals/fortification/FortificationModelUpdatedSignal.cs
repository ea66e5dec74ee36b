/*
 * StrangeIoC signal with no payload, dispatched to listeners without arguments.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.fortification
{
    public class FortificationModelUpdatedSignal : Signal { }
}
