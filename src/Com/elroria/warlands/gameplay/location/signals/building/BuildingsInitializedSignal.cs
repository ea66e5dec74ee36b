/*
 * StrangeIoC signal without payload; listeners receive only the fact of dispatch.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.building
{
    public class BuildingsInitializedSignal : Signal
    {
    }
}
