using strange.extensions.signal.impl;

namespace com.elroria.warlands.network.signal
{
    /// <summary>
    /// Dispatched when a connection attempt fails; carries why.
    /// </summary>
    public class LohmClientConnectionFailedSignal : Signal<ConnectionProblem>
    {
    }
}
