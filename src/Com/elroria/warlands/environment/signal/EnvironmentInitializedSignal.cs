using strange.extensions.signal.impl;

namespace com.elroria.warlands.environment.signal
{
    /// <summary>
    /// Dispatched with no payload once the environment detection was initialized.
    /// </summary>
    public class EnvironmentInitializedSignal : Signal
    {
    }
}
