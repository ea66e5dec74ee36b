using strange.extensions.signal.impl;

namespace com.elroria.warlands.facebook
{
    /// <summary>
    /// Dispatched with no payload after the Facebook login to check for pending Facebook requests.
    /// </summary>
    public class CheckFacebookRequestsSignal : Signal
    {
    }
}
