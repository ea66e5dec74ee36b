using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.military.controller.signals
{
    /// <summary>
    /// Indicates that we want to show the double animation
    /// </summary>
    public class ShowDoubleAnimationSignal : Signal<KingdomType, MilitaryType>
    {
    }
}
