using strange.extensions.signal.impl;

namespace com.elroria.warlands.account.signals
{
    /// <summary>
    /// Runs RequestUserAppRestartCommand, which asks the user to restart the app.
    /// </summary>
    public class RequestUserAppRestartSignal : Signal
    {
    }
}
