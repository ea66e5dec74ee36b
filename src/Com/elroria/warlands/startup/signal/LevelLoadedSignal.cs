using com.elroria.warlands.scenes.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.startup.signal
{
    /// <summary>
    /// Carries the scene that has just finished loading.
    /// </summary>
    public class LevelLoadedSignal : Signal<SceneEnum>
    {
    }
}
