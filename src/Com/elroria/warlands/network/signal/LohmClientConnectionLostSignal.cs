using strange.extensions.signal.impl;

namespace com.elroria.warlands.network.signal
{
    /// <summary>
    /// Dispatched when an established connection drops; carries why.
    /// </summary>
    public class LohmClientConnectionLostSignal : Signal<ConnectionProblem>
    {
    }
}
