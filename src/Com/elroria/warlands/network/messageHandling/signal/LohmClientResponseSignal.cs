using Core.Net;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.network.messageHandling.signal
{
    /// <summary>
    /// Carries each packet the client receives; bound to LohmClientResponseCommand.
    /// </summary>
    public class LohmClientResponseSignal : Signal<BinaryServerCommand>
    {
    }
}
