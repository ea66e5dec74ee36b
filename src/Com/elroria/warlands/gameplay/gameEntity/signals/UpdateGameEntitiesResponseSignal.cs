/*
 * Signal that passes a list of DataEntityUpdateClient records, one record per entity update, to
 * each listener.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.gameEntity.signals
{
    public class UpdateGameEntitiesResponseSignal : Signal<List<DataEntityUpdateClient>>
    { }
}
