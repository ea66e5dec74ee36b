using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.battles.signals
{
    /// <summary>
    /// Carries a battle, the entity id of a supporter that joined it and whether it supports the
    /// attacker.
    /// </summary>
    public class BattleParticipantUpdated : Signal<BattleVO, int, bool>
    {
    }
}
