using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.attackWarning.signal
{
    /// <summary>
    /// Carries the battle id of the clicked attack warning entry; runs WarningEntryClickedCommand.
    /// </summary>
    public class WarningEntryClickedSignal : Signal<int>
    {
    }
}
