using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.utils;

namespace com.elroria.warlands.gameplay.progressTracking.vos
{
    /// <summary>
    /// One tracked process (a construction, a recruitment, a trade ...) of a kingdom: the seconds
    /// it still runs, counted down on the real-time clock, and how far it has come since it was
    /// tracked.
    /// </summary>
    public class ProgressTrackingVO : IProgressTrackingVOReader
    {
        private float totalSeconds;
        private float endTime;

        public ProgressTrackingVO(float remainingSeconds, ProgressTrackingType trackingType, KingdomType kingdomType)
        {
            TrackingType = trackingType;
            KingdomType = kingdomType;
            RemainingSeconds = remainingSeconds;
        }

        public ProgressTrackingType TrackingType { get; private set; }

        public KingdomType KingdomType { get; private set; }

        /// <summary>
        /// Setting a longer time than the whole tracked time so far makes it the new whole time.
        /// </summary>
        public float RemainingSeconds
        {
            get
            {
                float remaining = endTime - TimeUtil.RealTimeSinceStartup;
                return remaining > 0 ? remaining : 0;
            }
            set
            {
                float remaining = value > 0 ? value : 0;
                endTime = TimeUtil.RealTimeSinceStartup + remaining;
                if (remaining > totalSeconds)
                {
                    totalSeconds = remaining;
                }
            }
        }

        /// <summary>
        /// From 0 (just started) to 1 (finished).
        /// </summary>
        public float Progress
        {
            get { return totalSeconds > 0 ? 1f - RemainingSeconds / totalSeconds : 1f; }
        }
    }
}
