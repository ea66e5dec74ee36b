using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.alliance.signals
{
    /// <summary>
    /// Carries the id of the alliance whose data was updated.
    /// </summary>
    public class AllianceDataUpdatedSignal : Signal<int>
    {
    }
}
