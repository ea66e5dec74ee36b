using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.player
{
    /// <summary>
    /// Carries the id of the player to show; runs OpenPlayerInfoDialogCommand.
    /// </summary>
    public class OpenPlayerInfoDialogSignal : Signal<int>
    {
    }
}
