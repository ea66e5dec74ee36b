using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.vos;

namespace com.elroria.warlands.gameplay.progressTracking.model
{
    /// <summary>
    /// The tracked processes, at most one per tracking type and kingdom.
    /// </summary>
    public class ProgressTrackingModel
    {
        private readonly List<ProgressTrackingVO> entries = new List<ProgressTrackingVO>();

        /// <summary>
        /// The running entry of the type in the kingdom, or null.
        /// </summary>
        public IProgressTrackingVOReader GetProgress(ProgressTrackingType trackingType, KingdomType kingdomType)
        {
            foreach (ProgressTrackingVO entry in entries)
            {
                if (entry.TrackingType == trackingType && entry.KingdomType == kingdomType && entry.RemainingSeconds > 0)
                {
                    return entry;
                }
            }

            return null;
        }

        /// <summary>
        /// Tracks the process of the type in the kingdom with the seconds it still runs: a running
        /// entry gets the new time, a finished one is replaced by a new entry, and 0 ends it.
        /// </summary>
        public void UpdateEntry(int remainingSeconds, ProgressTrackingType trackingType, KingdomType kingdomType)
        {
            ProgressTrackingVO entry = entries.Find(e => e.TrackingType == trackingType && e.KingdomType == kingdomType);
            if (entry != null && entry.RemainingSeconds > 0 && remainingSeconds > 0)
            {
                entry.RemainingSeconds = remainingSeconds;
                return;
            }
            entries.Remove(entry);
            if (remainingSeconds > 0)
            {
                entries.Add(new ProgressTrackingVO(remainingSeconds, trackingType, kingdomType));
            }
        }

        /// <summary>
        /// The entries that still run, in the order they were tracked.
        /// </summary>
        public List<IProgressTrackingVOReader> GetAllActiveProgresses()
        {
            var result = new List<IProgressTrackingVOReader>();
            foreach (ProgressTrackingVO entry in entries)
            {
                if (entry.RemainingSeconds > 0)
                {
                    result.Add(entry);
                }
            }

            return result;
        }
    }
}
