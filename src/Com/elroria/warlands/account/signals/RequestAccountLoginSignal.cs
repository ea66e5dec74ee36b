using strange.extensions.signal.impl;

namespace com.elroria.warlands.account.signals
{
    /// <summary>
    /// Runs RequestAccountLoginCommand, which sends the login request to the server.
    /// </summary>
    public class RequestAccountLoginSignal : Signal
    {
    }
}
