using strange.extensions.signal.impl;

namespace com.elroria.warlands.facebook
{
    /// <summary>
    /// Dispatched with no payload to request a new Facebook invite code.
    /// </summary>
    public class GenerateInviteCodeRequestSignal : Signal
    {
    }
}
