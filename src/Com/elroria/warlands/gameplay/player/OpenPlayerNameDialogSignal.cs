using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.player
{
    /// <summary>
    /// Runs OpenPlayerNameDialogCommand with no payload.
    /// </summary>
    public class OpenPlayerNameDialogSignal : Signal
    {
    }
}
