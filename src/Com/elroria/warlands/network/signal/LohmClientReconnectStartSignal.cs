using strange.extensions.signal.impl;

namespace com.elroria.warlands.network.signal
{
    /// <summary>
    /// Dispatched when the client starts a reconnect, before the new connection exists.
    /// </summary>
    public class LohmClientReconnectStartSignal : Signal
    {
    }
}
