/*
 * StrangeIoC signal dispatching a list of ExpansionVO entries with an IAreaExpansionModel to
 * listeners.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.expansion
{
    public class AddExpansionsSignal : Signal<List<ExpansionVO>, IAreaExpansionModel>
    {
    }
}
