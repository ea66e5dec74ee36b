using strange.extensions.signal.impl;

namespace com.elroria.warlands.facebook
{
    /// <summary>
    /// Dispatched with no payload when the Facebook login failed or the user logged out;
    /// FacebookLoginCommand waits for it.
    /// </summary>
    public class FacebookLoggedOutSignal : Signal
    {
    }
}
