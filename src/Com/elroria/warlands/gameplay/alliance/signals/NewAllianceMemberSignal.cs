using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.alliance.signals
{
    /// <summary>
    /// Carries the id of the player who joined the alliance.
    /// </summary>
    public class NewAllianceMemberSignal : Signal<int>
    {
    }
}
