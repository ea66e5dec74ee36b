using strange.extensions.signal.impl;

namespace com.elroria.warlands.startup.signal
{
    /// <summary>
    /// Dispatched with no payload when the game's root object is destroyed.
    /// </summary>
    public class GameLoopDestroyedSignal : Signal
    {
    }
}
