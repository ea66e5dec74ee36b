using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.scenes.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.scenes.signal
{
    /// <summary>
    /// Carries the scene to load and the kingdom to load it for.
    /// </summary>
    public class LoadSceneSignal : Signal<SceneEnum, KingdomType>
    {
    }
}
