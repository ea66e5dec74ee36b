using strange.extensions.signal.impl;

namespace com.elroria.warlands.startup.signal
{
    /// <summary>
    /// Dispatched with no payload to close the application.
    /// </summary>
    public class CloseGameSignal : Signal
    {
    }
}
