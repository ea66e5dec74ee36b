using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.player
{
    /// <summary>
    /// Dispatched with no payload when the own player reached a new level.
    /// </summary>
    public class PlayerLeveledUpSignal : Signal
    {
    }
}
