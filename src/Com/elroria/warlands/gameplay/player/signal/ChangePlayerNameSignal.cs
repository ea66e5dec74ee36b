using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.player.signal
{
    /// <summary>
    /// Player name change signal that PlayerConfig binds as a singleton.
    /// </summary>
    public class ChangePlayerNameSignal : Signal
    {
    }
}
