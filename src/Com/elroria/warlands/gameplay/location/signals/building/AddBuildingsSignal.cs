/*
 * StrangeIoC signal dispatching a list of BuildingVO entries together with an IAreaBuildingModel
 * to listeners.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.building
{
    public class AddBuildingsSignal : Signal<List<BuildingVO>, IAreaBuildingModel>
    {
    }
}
