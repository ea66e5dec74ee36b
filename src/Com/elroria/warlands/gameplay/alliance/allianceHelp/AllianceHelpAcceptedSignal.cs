using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.alliance.allianceHelp
{
    /// <summary>
    /// Dispatched by AcceptAllianceHelpResponseCommand with the help request whose helper list the
    /// server updated.
    /// </summary>
    public class AllianceHelpAcceptedSignal : Signal<AllianceHelpVO>
    {
    }
}
