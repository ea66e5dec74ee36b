using strange.extensions.signal.impl;

namespace com.elroria.warlands.scenes.signal
{
    /// <summary>
    /// Dispatched with no payload to restart the game.
    /// </summary>
    public class RestartGameSignal : Signal
    {
    }
}
