/*
 * StrangeIoC signal passing a name string and a callback to its listeners.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.building
{
    public class GetBuildingGOsByXmlNameSignal : Signal<string, GetBuildingGOsByXmlNameCallback>
    {
    }
}
