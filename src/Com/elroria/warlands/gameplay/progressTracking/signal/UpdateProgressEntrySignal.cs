using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.progressTracking.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.progressTracking.signal
{
    /// <summary>
    /// Carries a completion time in seconds, the progress tracking type and the kingdom of the entry
    /// to update.
    /// </summary>
    public class UpdateProgressEntrySignal : Signal<int, ProgressTrackingType, KingdomType>
    {
    }
}
