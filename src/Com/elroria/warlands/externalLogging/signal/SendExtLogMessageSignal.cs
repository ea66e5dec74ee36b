using com.elroria.warlands.externalLogging.model.logVO;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.externalLogging.signal
{
    /// <summary>
    /// Carries one entry to the external logging service.
    /// </summary>
    public class SendExtLogMessageSignal : Signal<AExtLogVO>
    {
    }
}
