using strange.extensions.signal.impl;

namespace com.elroria.warlands.account.signals
{
    /// <summary>
    /// Runs RequestAccountRegistrationCommand, which sends the registration request to the server.
    /// </summary>
    public class RequestAccountRegistrationSignal : Signal
    {
    }
}
