using strange.extensions.signal.impl;

namespace com.elroria.warlands.environment.signal
{
    /// <summary>
    /// Dispatched with no payload once the environment was detected; ends the detection sequence.
    /// </summary>
    public class EnvironmentDetectedSignal : Signal
    {
    }
}
