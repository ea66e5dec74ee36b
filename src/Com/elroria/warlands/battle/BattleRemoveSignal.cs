using strange.extensions.signal.impl;

namespace com.elroria.warlands.battle
{
    /// <summary>
    /// Carries the id of the battle to remove from the world map.
    /// </summary>
    public class BattleRemoveSignal : Signal<int>
    {
    }
}
