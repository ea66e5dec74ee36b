using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
    /// <summary>
    /// Dispatched when you double the recruiting time on a unit
    /// </summary>
    public class DoubleMilitaryRecruitingItemSignal : Signal<KingdomType, MilitaryType, bool>
    {
    }
}
