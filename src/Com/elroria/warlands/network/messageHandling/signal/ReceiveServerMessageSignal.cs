using Core.Net;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.network.messageHandling.signal
{
    /// <summary>
    /// One per mapped server command: carries a received packet, and the lock condition of the
    /// request it answers, to the response command bound to it.
    /// </summary>
    public class ReceiveServerMessageSignal : Signal<BinaryServerCommand, LockConditionVO>
    {
    }
}
