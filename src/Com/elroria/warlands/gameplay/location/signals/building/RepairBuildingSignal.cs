/*
 * StrangeIoC signal carrying a network building record, an int and a bool, in that order.
 */
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.building
{
    public class RepairBuildingSignal : Signal<DataIBuildingViewNetwork, int, bool>
    {
    }
}
