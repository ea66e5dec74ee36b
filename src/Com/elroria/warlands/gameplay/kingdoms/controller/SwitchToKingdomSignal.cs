using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.kingdoms.controller
{
    /// <summary>
    /// Carries the kingdom that became the current one.
    /// </summary>
    public class SwitchToKingdomSignal : Signal<KingdomType>
    {
    }
}
