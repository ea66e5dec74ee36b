using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.alliance.signals
{
    /// <summary>
    /// Dispatched with no payload when the alliance member list was updated.
    /// </summary>
    public class AllianceMemberListUpdatedSignal : Signal
    {
    }
}
