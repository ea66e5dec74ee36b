using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.hud.signal
{
    /// <summary>
    /// Dispatched with no payload when the own castle was updated on the world map.
    /// </summary>
    public class OwnCastleUpdatedSignal : Signal
    {
    }
}
