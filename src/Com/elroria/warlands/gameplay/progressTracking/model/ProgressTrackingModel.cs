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
