using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.alliance.allianceHelp
{
    /// <summary>
    /// Carries the xml id of the building under construction to ask the alliance for help with.
    /// </summary>
    public class AllianceHelpAskSignal : Signal<int>
    {
    }
}
