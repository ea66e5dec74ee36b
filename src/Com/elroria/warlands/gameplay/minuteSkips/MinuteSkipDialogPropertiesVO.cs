using com.elroria.warlands.gameplay.progressTracking.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.gameplay.minuteSkips
{
    /// <summary>
    /// What the minute skip dialog opens on: the tracked process whose time the player's minute
    /// skip items shorten, and what to do once a skip was used (none when null).
    /// </summary>
    public class MinuteSkipDialogPropertiesVO : IScreenPropertiesVO
    {
        public MinuteSkipDialogPropertiesVO(IProgressTrackingVOReader trackingVOReader, GenericEvent skipUsedCallback = null)
        {
            TrackingVOReader = trackingVOReader;
            SkipUsedCallback = skipUsedCallback;
        }

        public IProgressTrackingVOReader TrackingVOReader { get; private set; }

        public GenericEvent SkipUsedCallback { get; private set; }
    }
}
