using strange.extensions.signal.impl;

namespace com.elroria.warlands.account.signals
{
    /// <summary>
    /// Dispatched with no payload by FacebookLoginCommand to restart the app after it switched accounts.
    /// </summary>
    public class RestartAppSignal : Signal
    {
    }
}
