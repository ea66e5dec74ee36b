using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
    /// <summary>
    /// Carries the kingdom, production type and military type of the recruiting to cancel.
    /// </summary>
    public class CancelMilitaryRecruitingSignal : Signal<KingdomType, MilitaryProductionType, MilitaryType>
    {
    }
}
