using strange.extensions.signal.impl;

namespace com.elroria.warlands.network.signal
{
    /// <summary>
    /// Asks for a reconnect after the given connection problem.
    /// </summary>
    public class ReconnectLohmClientSignal : Signal<ConnectionProblem>
    {
    }
}
