using strange.extensions.signal.impl;

namespace com.elroria.warlands.environment.signal
{
    /// <summary>
    /// Runs UpdateEnvironmentDataCommand with no payload.
    /// </summary>
    public class UpdateEnvironmentDataSignal : Signal
    {
    }
}
