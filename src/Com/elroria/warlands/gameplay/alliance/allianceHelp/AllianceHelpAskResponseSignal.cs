using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.alliance.allianceHelp
{
    /// <summary>
    /// Dispatched with no payload by AskForAllianceHelpResponseCommand when the server accepted a help
    /// request.
    /// </summary>
    public class AllianceHelpAskResponseSignal : Signal
    {
    }
}
