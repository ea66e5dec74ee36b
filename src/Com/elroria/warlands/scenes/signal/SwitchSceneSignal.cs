using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.scenes.signal
{
    /// <summary>
    /// Carries the kingdom whose scene to switch to.
    /// </summary>
    public class SwitchSceneSignal : Signal<KingdomType>
    {
    }
}
