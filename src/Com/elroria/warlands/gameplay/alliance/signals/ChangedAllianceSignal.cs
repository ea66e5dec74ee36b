using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.alliance.signals
{
    /// <summary>
    /// Carries the id of the alliance the own player is now in.
    /// </summary>
    public class ChangedAllianceSignal : Signal<int>
    {
    }
}
