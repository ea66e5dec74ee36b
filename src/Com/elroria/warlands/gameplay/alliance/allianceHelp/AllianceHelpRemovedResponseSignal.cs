using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.alliance.allianceHelp
{
    /// <summary>
    /// Carries the id of the alliance help that was removed.
    /// </summary>
    public class AllianceHelpRemovedResponseSignal : Signal<int>
    {
    }
}
