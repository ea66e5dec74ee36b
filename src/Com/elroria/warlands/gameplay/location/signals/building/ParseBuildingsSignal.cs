/*
 * StrangeIoC signal carrying an AreaEntity and a list of DataIBuildingViewNetwork records from the
 * protocol layer.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.building
{
    public class ParseBuildingsSignal: Signal<AreaEntity, List<DataIBuildingViewNetwork>> 
    {
    }
}
