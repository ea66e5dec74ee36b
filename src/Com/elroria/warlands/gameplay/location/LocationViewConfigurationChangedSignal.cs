/*
 * StrangeIoC signal without payload; dispatching it simply notifies each listener.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location
{
    public class LocationViewConfigurationChangedSignal : Signal
    {
    }
}
