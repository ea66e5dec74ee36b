using com.elroria.warlands.gameplay.alliance;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.kingdoms.controller.signals.sendDialog
{
    /// <summary>
    /// Carries the alliance trade transfer that should arrive at once.
    /// </summary>
    public class SkipAllianceTradeSignal : Signal<AllianceSkipTransferTradeVO>
    {
    }
}
