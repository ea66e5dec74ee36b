/*
 * Dispatched with a villain or boss monster after its BattleStrengthDefense changes.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.npcs
{
    public class NpcBattleStrengthUpdatedSignal : Signal<NpcVO>
    {
    }
}
