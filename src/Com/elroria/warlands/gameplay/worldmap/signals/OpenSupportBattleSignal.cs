using com.elroria.warlands.utils.helpers;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.worldmap.signals
{
    /// <summary>
    /// Asks to open the support dialog for the battle on a tile, with the id of the hero that is
    /// to support it.
    /// </summary>
    public class OpenSupportBattleSignal : Signal<IntVector2, int>
    {
    }
}
