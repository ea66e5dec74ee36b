using strange.extensions.signal.impl;

namespace com.elroria.warlands.startup.signal
{
    /// <summary>
    /// Dispatched with no payload once per second, for views that count time down.
    /// </summary>
    public class UpdateEachSecondSignal : Signal
    {
    }
}
