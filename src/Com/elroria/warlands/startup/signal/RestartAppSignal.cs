using strange.extensions.signal.impl;

namespace com.elroria.warlands.startup.signal
{
    /// <summary>
    /// Dispatched with no payload to restart the application from its start scene.
    /// </summary>
    public class RestartAppSignal : Signal
    {
    }
}
