using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.alliance.allianceHelp
{
    /// <summary>
    /// Dispatched with no payload by UpdateAllianceHelpsResponseCommand after all alliance helps were
    /// replaced.
    /// </summary>
    public class AllianceHelpFullUpdateSignal : Signal
    {
    }
}
