using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.player.signal
{
    /// <summary>
    /// Dispatched with no payload when the own faction rank was updated.
    /// </summary>
    public class FactionRankUpdatedSignal : Signal
    {
    }
}
