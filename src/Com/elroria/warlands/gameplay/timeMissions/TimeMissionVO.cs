using System;
using static Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork;

namespace com.elroria.warlands.gameplay.timeMissions
{
    /// <summary>
    /// One time mission as the server sent it, with the category of its balancing component.
    /// StartDateTime (UTC) is when a mission in progress started: Duration minus the remaining
    /// seconds before the time the mission arrived.
    /// </summary>
    public class TimeMissionVO
    {
        public int Id { get; set; }

        public DataMissionStatusType Status { get; set; }

        public TimeMissionCategory Category { get; set; }

        public int RewardSetId { get; set; }

        public int ComponentId { get; set; }

        /// <summary>
        /// Seconds the mission takes.
        /// </summary>
        public int Duration { get; set; }

        public DateTime StartDateTime { get; set; }
    }
}
