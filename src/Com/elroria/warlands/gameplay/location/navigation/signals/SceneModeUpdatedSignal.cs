using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.navigation.signals
{
    /// <summary>
    /// Scene mode signal that WorldMapConfig injects.
    /// </summary>
    public class SceneModeUpdatedSignal : Signal
    {
    }
}
