/*
 * StrangeIoC signal dispatching a list of BuildingVO entries with an IAreaFortificationModel to
 * listeners.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.fortification
{
    public class AddFortificationsSignal: Signal<List<BuildingVO>, IAreaFortificationModel>
    {
    }
}
