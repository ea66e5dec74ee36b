using strange.extensions.signal.impl;

namespace com.elroria.warlands.network.signal
{
    /// <summary>
    /// Dispatched once the client is connected to the server and its zone.
    /// </summary>
    public class LohmClientConnectionEstablishedSignal : Signal
    {
    }
}
