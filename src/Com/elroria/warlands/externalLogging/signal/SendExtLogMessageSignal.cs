using strange.extensions.signal.impl;

namespace com.elroria.warlands.externalLogging.signal
{
    /// <summary>
    /// Carries one log entry (an ext log value object, or the text of an exception) to the external
    /// logging service.
    /// </summary>
    public class SendExtLogMessageSignal : Signal<object>
    {
    }
}
