using strange.extensions.signal.impl;

namespace com.elroria.warlands.startup.signal
{
    /// <summary>
    /// Dispatched with no payload when the application returns from the background.
    /// </summary>
    public class ApplicationResumedSignal : Signal
    {
    }
}
