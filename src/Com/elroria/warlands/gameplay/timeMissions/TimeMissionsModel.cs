using System;
using System.Collections.Generic;
using static Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork;

namespace com.elroria.warlands.gameplay.timeMissions
{
    /// <summary>
    /// The own time missions of the last update from the server and when they are renewed
    /// (EndingDate, UTC). Finished missions count as no longer available.
    /// </summary>
    public class TimeMissionsModel
    {
        private List<TimeMissionVO> timeMissions = new List<TimeMissionVO>();

        public DateTime EndingDate { get; private set; }

        /// <summary>
        /// Replaces all missions; the missions are renewed countdownSeconds after now.
        /// </summary>
        public void SetTimeMissions(List<TimeMissionVO> missions, int countdownSeconds)
        {
            timeMissions = missions;
            EndingDate = DateTime.UtcNow.AddSeconds(countdownSeconds);
        }

        /// <summary>
        /// The missions of the category that are not finished yet.
        /// </summary>
        public int CountTimeMissionsByCategory(TimeMissionCategory category)
        {
            return timeMissions.FindAll(m => m.Category == category && m.Status != DataMissionStatusType.FINISHED).Count;
        }

        public int CountTimeMissionsByStatus(DataMissionStatusType status)
        {
            return timeMissions.FindAll(m => m.Status == status).Count;
        }

        public int CountTimeMissionsByStatusAndCategory(DataMissionStatusType status, TimeMissionCategory category)
        {
            return GetTimeMissionsByStatusAndCategory(status, category).Count;
        }

        /// <summary>
        /// The mission of that id; null when the last update did not send it.
        /// </summary>
        public TimeMissionVO GetTimeMission(int id)
        {
            return timeMissions.Find(m => m.Id == id);
        }

        public List<TimeMissionVO> GetTimeMissionsByStatusAndCategory(DataMissionStatusType status, TimeMissionCategory category)
        {
            return timeMissions.FindAll(m => m.Status == status && m.Category == category);
        }

        /// <summary>
        /// The mission that a category's tile shows: a collectable one first, else the mission in
        /// progress that ends first, else one that can be started; null when none is left.
        /// </summary>
        public TimeMissionVO GetHighlightedMission(TimeMissionCategory category)
        {
            List<TimeMissionVO> collectable = GetTimeMissionsByStatusAndCategory(DataMissionStatusType.COLLECTABLE, category);
            if (collectable.Count > 0)
            {
                return collectable[0];
            }

            TimeMissionVO firstToEnd = null;
            foreach (TimeMissionVO mission in GetTimeMissionsByStatusAndCategory(DataMissionStatusType.IN_PROGRESS, category))
            {
                if (firstToEnd == null || mission.StartDateTime.AddSeconds(mission.Duration) < firstToEnd.StartDateTime.AddSeconds(firstToEnd.Duration))
                {
                    firstToEnd = mission;
                }
            }
            if (firstToEnd != null)
            {
                return firstToEnd;
            }

            List<TimeMissionVO> acceptable = GetTimeMissionsByStatusAndCategory(DataMissionStatusType.ACCEPTABLE, category);
            return acceptable.Count > 0 ? acceptable[0] : null;
        }
    }
}
