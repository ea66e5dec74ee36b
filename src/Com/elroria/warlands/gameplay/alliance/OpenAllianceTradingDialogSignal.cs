using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.alliance
{
    /// <summary>
    /// Carries the id of the player to open the alliance trading dialog for.
    /// </summary>
    public class OpenAllianceTradingDialogSignal : Signal<int>
    {
    }
}
