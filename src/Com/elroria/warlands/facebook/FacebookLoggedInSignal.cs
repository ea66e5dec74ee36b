using strange.extensions.signal.impl;

namespace com.elroria.warlands.facebook
{
    /// <summary>
    /// Dispatched with no payload when the Facebook login succeeded; FacebookLoginCommand waits for it.
    /// </summary>
    public class FacebookLoggedInSignal : Signal
    {
    }
}
