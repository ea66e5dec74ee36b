using com.elroria.warlands.gameplay.alliance.view.allianceInfo;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.alliance.signals.request
{
    /// <summary>
    /// Carries the alliance id and the tab to open the alliance info dialog on.
    /// </summary>
    public class OpenAllianceInfoDialogSignal : Signal<int, AllianceTabType>
    {
    }
}
